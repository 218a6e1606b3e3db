namespace Syvaza.Business.Integration.KullaniciService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class kullanici_pttClient : System.ServiceModel.ClientBase<kullanici_ptt>, kullanici_ptt {
        
        public kullanici_pttClient() {
        }
        
        public kullanici_pttClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public kullanici_pttClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public kullanici_pttClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public kullanici_pttClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse kullanici_ptt.getAllByPaging(getAllByPagingRequest request) {
            return base.Channel.getAllByPaging(request);
        }
        
        public headerOutput getAllByPaging(
                    headerInput headerInput, 
                    getAllByPagingInput getAllByPagingInput, 
                    out result result) {
            getAllByPagingRequest inValue = new getAllByPagingRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            getAllByPagingResponse retVal = ((kullanici_ptt)(this)).getAllByPaging(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> kullanici_ptt.getAllByPagingAsync(getAllByPagingRequest request) {
            return base.Channel.getAllByPagingAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAllByPagingResponse> getAllByPagingAsync(headerInput headerInput, getAllByPagingInput getAllByPagingInput) {
            getAllByPagingRequest inValue = new getAllByPagingRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            return ((kullanici_ptt)(this)).getAllByPagingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse kullanici_ptt.getById(getByIdRequest request) {
            return base.Channel.getById(request);
        }
        
        public headerOutput getById(
                    headerInput headerInput, 
                    getByIdInput getByIdInput, 
                    out result result) {
            getByIdRequest inValue = new getByIdRequest();
            inValue.headerInput = headerInput;
            inValue.getByIdInput = getByIdInput;
            getAllByPagingResponse retVal = ((kullanici_ptt)(this)).getById(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> kullanici_ptt.getByIdAsync(getByIdRequest request) {
            return base.Channel.getByIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAllByPagingResponse> getByIdAsync(headerInput headerInput, getByIdInput getByIdInput) {
            getByIdRequest inValue = new getByIdRequest();
            inValue.headerInput = headerInput;
            inValue.getByIdInput = getByIdInput;
            return ((kullanici_ptt)(this)).getByIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse kullanici_ptt.getByIdList(getByIdListRequest request) {
            return base.Channel.getByIdList(request);
        }
        
        public headerOutput getByIdList(
                    headerInput headerInput, 
                    getAllByIdListInput getAllByIdListInput, 
                    out result result) {
            getByIdListRequest inValue = new getByIdListRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByIdListInput = getAllByIdListInput;
            getAllByPagingResponse retVal = ((kullanici_ptt)(this)).getByIdList(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> kullanici_ptt.getByIdListAsync(getByIdListRequest request) {
            return base.Channel.getByIdListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAllByPagingResponse> getByIdListAsync(headerInput headerInput, getAllByIdListInput getAllByIdListInput) {
            getByIdListRequest inValue = new getByIdListRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByIdListInput = getAllByIdListInput;
            return ((kullanici_ptt)(this)).getByIdListAsync(inValue);
        }
    }
}
