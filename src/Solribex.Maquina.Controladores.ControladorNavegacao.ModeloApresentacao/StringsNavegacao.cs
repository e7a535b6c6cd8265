/*
 * Holds the fixed Portuguese texts of the navigation screens as static get-only properties. Each
 * is set once by its initializer and never changes, so every {x:Static} reference reads the same
 * string.
 */
namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao
{
    /// <summary>The texts of the navigation screens (usable from {x:Static}).</summary>
    public static class StringsNavegacao
    {
        /// <summary>
        /// {x:Static} references resolve these property names, so renaming a property means
        /// updating every reference to it.
        /// </summary>
        public static string Alinhado { get; } = "Alinhado";
        public static string AltaPrioridade { get; } = "Alta prioridade";
        /// <summary>
        /// The not-saved and saved messages differ only by "não" ("not"), so a wording change
        /// usually belongs in both.
        /// </summary>
        public static string AsConfigNaoForamSalvas { get; } = "As configurações não foram salvas.";
        public static string AsConfigsAppForamSalvas { get; } = "As configurações foram salvas.";
        public static string Aviso { get; } = "Aviso";
        public static string BaixaPrioridade { get; } = "Baixa prioridade";
        public static string BarraDeLuz { get; } = "Barra de luz";
        public static string Buffer { get; } = "Buffer";
        public static string Carregar { get; } = "Carregar";
        public static string ConfiguracaoDaBarra { get; } = "Configuração da barra";
        public static string Desalinhado { get; } = "Desalinhado";
        public static string DistanciaEntreLedsCm { get; } = "Distância entre LEDs (cm)";
        public static string ErroInesperado { get; } = "Erro inesperado";
        public static string ExibirOcultas { get; } = "Exibir ocultas";
        public static string Fechar { get; } = "Fechar";
        public static string InsiraOValor { get; } = "Insira o valor";
        public static string MediaPrioridade { get; } = "Média prioridade";
        public static string Mostrar { get; } = "Mostrar";
        public static string Ocultar { get; } = "Ocultar";
        public static string RealinhamentoAutoCM { get; } = "Realinhamento auto (cm)";
        public static string Salvar { get; } = "Salvar";
        public static string Secao { get; } = "Seção";
        public static string Selecionar { get; } = "Selecionar";
        public static string SensibilidadeDaBarra { get; } = "Sensibilidade da barra";
        public static string Sucesso { get; } = "Sucesso";
        public static string Veiculo { get; } = "Veículo";
        public static string VelMaxima { get; } = "Vel. máxima";
        public static string VelMinima { get; } = "Vel. mínima";
        public static string VelocidadeMaximaKMpH { get; } = "Velocidade máxima (km/h)";
        public static string VelocidadeMinimaKMpH { get; } = "Velocidade mínima (km/h)";
        public static string Voltar { get; } = "Voltar";
    }
}
