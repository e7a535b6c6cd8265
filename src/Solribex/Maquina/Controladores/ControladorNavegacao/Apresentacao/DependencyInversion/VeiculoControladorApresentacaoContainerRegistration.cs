/*
 * Builds the container registrations for the navigation presentation configurations. The
 * constructor hands the base class one ImmutableContainerBuilder, made from GetRegistrations,
 * which registers three configuration types as transient with WithAbstractions.
 */
using System.Collections.Generic;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Configuracoes.ModuloGuia;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.DependencyInversion
{
    public sealed class VeiculoControladorApresentacaoContainerRegistration : ImmutableContainerBuilder
    {
        public VeiculoControladorApresentacaoContainerRegistration(): base(GetBuilders())
        {
        }

        /// <summary>
        /// Both methods are iterators, so the builder and its registrations are created only when
        /// the base class enumerates them.
        /// </summary>
        private static IEnumerable<ContainerBuilder> GetBuilders()
        {
            yield return new ImmutableContainerBuilder(GetRegistrations());
        }

        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Apresentacao
            yield return CreateTransient<ApresentacaoConfiguracaoBarraDeLuzVeiculo>(null!).WithAbstractions();
            yield return CreateTransient<ApresentacaoConfiguracaoGeralVeiculoGuia>(null!).WithAbstractions();
            yield return CreateTransient<ApresentacaoConfiguracaoGpsVeiculoGuia>(null!).WithAbstractions();
        }
    }
}
