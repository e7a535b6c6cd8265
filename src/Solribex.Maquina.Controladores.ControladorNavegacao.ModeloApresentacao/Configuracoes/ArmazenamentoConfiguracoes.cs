using System;
using System.IO;
using System.Text.Json;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Configuracoes
{
    /// <summary>The stored vehicle settings (one JSON file).</summary>
    public sealed class ConfiguracoesVeiculo
    {
        /// <summary>LED spacing of the light bar, cm.</summary>
        public int DistanciaEntreLeds { get; set; } = 30;

        /// <summary>Automatic realignment, cm.</summary>
        public int RealinhamentoAutomatico { get; set; } = 10;

        /// <summary>Over-application buffer, cm.</summary>
        public float BufferDeSobreAplicacao { get; set; } = 0f;

        /// <summary>km/h</summary>
        public float VelocidadeMaxima { get; set; } = 20f;

        /// <summary>km/h</summary>
        public float VelocidadeMinima { get; set; } = 1f;
    }

    /// <summary>
    /// Reads and writes the settings file <see cref="NomeArquivo"/> in <see cref="Pasta"/>. The folder
    /// defaults to ApplicationData/Solribex/ControladorNavegacao.
    /// </summary>
    public static class ArmazenamentoConfiguracoes
    {
        public const string NomeArquivo = "configuracoes-veiculo.json";

        public static string Pasta { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Solribex", "ControladorNavegacao");

        public static string CaminhoArquivo => Path.Combine(Pasta, NomeArquivo);

        /// <summary>The values stored last; defaults when there is no (readable) file.</summary>
        public static ConfiguracoesVeiculo Carregar()
        {
            try
            {
                if (File.Exists(CaminhoArquivo))
                    return JsonSerializer.Deserialize<ConfiguracoesVeiculo>(File.ReadAllText(CaminhoArquivo)) ?? new ConfiguracoesVeiculo();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
            {
            }
            return new ConfiguracoesVeiculo();
        }

        /// <summary>Writes the values; throws when the folder cannot be written.</summary>
        public static void Salvar(ConfiguracoesVeiculo configuracoes)
        {
            Directory.CreateDirectory(Pasta);
            File.WriteAllText(CaminhoArquivo, JsonSerializer.Serialize(configuracoes, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
