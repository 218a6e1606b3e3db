namespace Syvaza.Business.Integration.TesisService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class tesis_pttClient : System.ServiceModel.ClientBase<tesis_ptt>, tesis_ptt
    {
        public tesis_pttClient()
        {
        }

        public tesis_pttClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public tesis_pttClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public tesis_pttClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public tesis_pttClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse tesis_ptt.getAllByPaging(getAllByPagingRequest request)
        {
            return base.Channel.getAllByPaging(request);
        }

        public Syvaza.Business.Integration.TesisService.headerOutput getAllByPaging(headerInput headerInput, getAllByPagingInput getAllByPagingInput, out result result)
        {
            getAllByPagingRequest inValue = new getAllByPagingRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            getAllByPagingResponse retVal = ((tesis_ptt)(this)).getAllByPaging(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> tesis_ptt.getAllByPagingAsync(getAllByPagingRequest request)
        {
            return base.Channel.getAllByPagingAsync(request);
        }

        public System.Threading.Tasks.Task<getAllByPagingResponse> getAllByPagingAsync(headerInput headerInput, getAllByPagingInput getAllByPagingInput)
        {
            getAllByPagingRequest inValue = new getAllByPagingRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByPagingInput = getAllByPagingInput;
            return ((tesis_ptt)(this)).getAllByPagingAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse tesis_ptt.getAllByChanges(getAllByChangesRequest request)
        {
            return base.Channel.getAllByChanges(request);
        }

        public Syvaza.Business.Integration.TesisService.headerOutput getAllByChanges(headerInput headerInput, getAllByChangesInput getAllByChangesInput, out result result)
        {
            getAllByChangesRequest inValue = new getAllByChangesRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByChangesInput = getAllByChangesInput;
            getAllByPagingResponse retVal = ((tesis_ptt)(this)).getAllByChanges(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> tesis_ptt.getAllByChangesAsync(getAllByChangesRequest request)
        {
            return base.Channel.getAllByChangesAsync(request);
        }

        public System.Threading.Tasks.Task<getAllByPagingResponse> getAllByChangesAsync(headerInput headerInput, getAllByChangesInput getAllByChangesInput)
        {
            getAllByChangesRequest inValue = new getAllByChangesRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByChangesInput = getAllByChangesInput;
            return ((tesis_ptt)(this)).getAllByChangesAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse tesis_ptt.getByCKN(getByCKNRequest request)
        {
            return base.Channel.getByCKN(request);
        }

        public Syvaza.Business.Integration.TesisService.headerOutput getByCKN(headerInput headerInput, getByCKNInput getByCKNInput, out result result)
        {
            getByCKNRequest inValue = new getByCKNRequest();
            inValue.headerInput = headerInput;
            inValue.getByCKNInput = getByCKNInput;
            getAllByPagingResponse retVal = ((tesis_ptt)(this)).getByCKN(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> tesis_ptt.getByCKNAsync(getByCKNRequest request)
        {
            return base.Channel.getByCKNAsync(request);
        }

        public System.Threading.Tasks.Task<getAllByPagingResponse> getByCKNAsync(headerInput headerInput, getByCKNInput getByCKNInput)
        {
            getByCKNRequest inValue = new getByCKNRequest();
            inValue.headerInput = headerInput;
            inValue.getByCKNInput = getByCKNInput;
            return ((tesis_ptt)(this)).getByCKNAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse tesis_ptt.getAllByParentId(getAllByParentIdRequest request)
        {
            return base.Channel.getAllByParentId(request);
        }

        public Syvaza.Business.Integration.TesisService.headerOutput getAllByParentId(headerInput headerInput, getAllByParentIdInput getAllByParentIdInput, out result result)
        {
            getAllByParentIdRequest inValue = new getAllByParentIdRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByParentIdInput = getAllByParentIdInput;
            getAllByPagingResponse retVal = ((tesis_ptt)(this)).getAllByParentId(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> tesis_ptt.getAllByParentIdAsync(getAllByParentIdRequest request)
        {
            return base.Channel.getAllByParentIdAsync(request);
        }

        public System.Threading.Tasks.Task<getAllByPagingResponse> getAllByParentIdAsync(headerInput headerInput, getAllByParentIdInput getAllByParentIdInput)
        {
            getAllByParentIdRequest inValue = new getAllByParentIdRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByParentIdInput = getAllByParentIdInput;
            return ((tesis_ptt)(this)).getAllByParentIdAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllByPagingResponse tesis_ptt.getByIdList(getByIdListRequest request)
        {
            return base.Channel.getByIdList(request);
        }

        public Syvaza.Business.Integration.TesisService.headerOutput getByIdList(headerInput headerInput, getAllByIdListInput getAllByIdListInput, out result result)
        {
            getByIdListRequest inValue = new getByIdListRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByIdListInput = getAllByIdListInput;
            getAllByPagingResponse retVal = ((tesis_ptt)(this)).getByIdList(inValue);
            result = retVal.result;
            return retVal.headerOutput;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAllByPagingResponse> tesis_ptt.getByIdListAsync(getByIdListRequest request)
        {
            return base.Channel.getByIdListAsync(request);
        }

        public System.Threading.Tasks.Task<getAllByPagingResponse> getByIdListAsync(headerInput headerInput, getAllByIdListInput getAllByIdListInput)
        {
            getByIdListRequest inValue = new getByIdListRequest();
            inValue.headerInput = headerInput;
            inValue.getAllByIdListInput = getAllByIdListInput;
            return ((tesis_ptt)(this)).getByIdListAsync(inValue);
        }
    }

}
