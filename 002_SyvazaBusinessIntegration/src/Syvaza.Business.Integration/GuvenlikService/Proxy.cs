namespace Syvaza.Business.Integration.GuvenlikService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class guvenlik_pttClient : System.ServiceModel.ClientBase<Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt>, Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt
    {
        public guvenlik_pttClient()
        {
        }

        public guvenlik_pttClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public guvenlik_pttClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public guvenlik_pttClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public guvenlik_pttClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getAllRole(Syvaza.Business.Integration.GuvenlikService.getAllRoleRequest request)
        {
            return base.Channel.getAllRole(request);
        }

        public Syvaza.Business.Integration.GuvenlikService.headerOutput getAllRole(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getAllByPagingInput getAllByPagingInput, out Syvaza.Business.Integration.GuvenlikService.resultRolBilgi resultRolBilgi)
        {
            Syvaza.Business.Integration.GuvenlikService.getAllRoleRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getAllRoleRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse retVal = ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getAllRole(inValue);
            resultRolBilgi = retVal.resultRolBilgi;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse> Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getAllRoleAsync(Syvaza.Business.Integration.GuvenlikService.getAllRoleRequest request)
        {
            return base.Channel.getAllRoleAsync(request);
        }

        public System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse> getAllRoleAsync(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getAllByPagingInput getAllByPagingInput)
        {
            Syvaza.Business.Integration.GuvenlikService.getAllRoleRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getAllRoleRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            return ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getAllRoleAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getUserRole(Syvaza.Business.Integration.GuvenlikService.getUserRoleRequest request)
        {
            return base.Channel.getUserRole(request);
        }

        public Syvaza.Business.Integration.GuvenlikService.headerOutput getUserRole(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getAllByPagingInput getAllByPagingInput, out Syvaza.Business.Integration.GuvenlikService.resultRolBilgi resultRolBilgi)
        {
            Syvaza.Business.Integration.GuvenlikService.getUserRoleRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getUserRoleRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse retVal = ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getUserRole(inValue);
            resultRolBilgi = retVal.resultRolBilgi;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse> Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getUserRoleAsync(Syvaza.Business.Integration.GuvenlikService.getUserRoleRequest request)
        {
            return base.Channel.getUserRoleAsync(request);
        }

        public System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse> getUserRoleAsync(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getAllByPagingInput getAllByPagingInput)
        {
            Syvaza.Business.Integration.GuvenlikService.getUserRoleRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getUserRoleRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            return ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getUserRoleAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getUserGrant(Syvaza.Business.Integration.GuvenlikService.getUserGrantRequest request)
        {
            return base.Channel.getUserGrant(request);
        }

        public Syvaza.Business.Integration.GuvenlikService.headerOutput getUserGrant(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getAllByPagingInput getAllByPagingInput, out Syvaza.Business.Integration.GuvenlikService.resultRolBilgi resultRolBilgi)
        {
            Syvaza.Business.Integration.GuvenlikService.getUserGrantRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getUserGrantRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse retVal = ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getUserGrant(inValue);
            resultRolBilgi = retVal.resultRolBilgi;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse> Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getUserGrantAsync(Syvaza.Business.Integration.GuvenlikService.getUserGrantRequest request)
        {
            return base.Channel.getUserGrantAsync(request);
        }

        public System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getAllRoleResponse> getUserGrantAsync(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getAllByPagingInput getAllByPagingInput)
        {
            Syvaza.Business.Integration.GuvenlikService.getUserGrantRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getUserGrantRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            return ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getUserGrantAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Syvaza.Business.Integration.GuvenlikService.getSessionInfoResponse Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getSessionInfo(Syvaza.Business.Integration.GuvenlikService.getSessionInfoRequest request)
        {
            return base.Channel.getSessionInfo(request);
        }

        public Syvaza.Business.Integration.GuvenlikService.headerOutput getSessionInfo(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getSessionInfo getSessionInfo1, out Syvaza.Business.Integration.GuvenlikService.resultOturum resultOturum)
        {
            Syvaza.Business.Integration.GuvenlikService.getSessionInfoRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getSessionInfoRequest();
            inValue.headerInput = headerInput;
            inValue.getSessionInfo = getSessionInfo1;
            Syvaza.Business.Integration.GuvenlikService.getSessionInfoResponse retVal = ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getSessionInfo(inValue);
            resultOturum = retVal.resultOturum;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getSessionInfoResponse> Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt.getSessionInfoAsync(Syvaza.Business.Integration.GuvenlikService.getSessionInfoRequest request)
        {
            return base.Channel.getSessionInfoAsync(request);
        }

        public System.Threading.Tasks.Task<Syvaza.Business.Integration.GuvenlikService.getSessionInfoResponse> getSessionInfoAsync(Syvaza.Business.Integration.GuvenlikService.headerInput headerInput, Syvaza.Business.Integration.GuvenlikService.getSessionInfo getSessionInfo)
        {
            Syvaza.Business.Integration.GuvenlikService.getSessionInfoRequest inValue = new Syvaza.Business.Integration.GuvenlikService.getSessionInfoRequest();
            inValue.headerInput = headerInput;
            inValue.getSessionInfo = getSessionInfo;
            return ((Syvaza.Business.Integration.GuvenlikService.guvenlik_ptt)(this)).getSessionInfoAsync(inValue);
        }
    }
}
