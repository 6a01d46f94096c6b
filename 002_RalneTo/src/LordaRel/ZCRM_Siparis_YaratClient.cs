using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace LordaRel {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public partial class ZCRM_Siparis_YaratClient : System.ServiceModel.ClientBase<LordaRel.ZCRM_Siparis_Yarat>, LordaRel.ZCRM_Siparis_Yarat
    {
        public ZCRM_Siparis_YaratClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        Task<ZCRM_F_SIPARIS_YARATResponse1> LordaRel.ZCRM_Siparis_Yarat.ZCRM_F_SIPARIS_YARATAsync(ZCRM_F_SIPARIS_YARATRequest request)
        {
            return base.Channel.ZCRM_F_SIPARIS_YARATAsync(request);
        }

        public Task<ZCRM_F_SIPARIS_YARATResponse1> ZCRM_F_SIPARIS_YARATAsync(ZCRM_F_SIPARIS_YARAT ZCRM_F_SIPARIS_YARAT)
        {
            return ((LordaRel.ZCRM_Siparis_Yarat)(this)).ZCRM_F_SIPARIS_YARATAsync(new ZCRM_F_SIPARIS_YARATRequest(ZCRM_F_SIPARIS_YARAT));
        }
    }
}
