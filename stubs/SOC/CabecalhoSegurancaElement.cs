// Configuration element of the stand-in for WCF's message credential security (see CabecalhoSegurancaBehavior):
// <behaviorExtensions><add name="cabecalhoSeguranca" type="SOC.CabecalhoSegurancaElement, SOC" /></behaviorExtensions>.
using System;
using System.ServiceModel.Configuration;

namespace SOC
{
    public class CabecalhoSegurancaElement : BehaviorExtensionElement
    {
        public override Type BehaviorType => typeof(CabecalhoSegurancaBehavior);

        protected override object CreateBehavior() => new CabecalhoSegurancaBehavior();
    }
}
