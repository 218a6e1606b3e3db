/*
 * Declares a WCF service contract whose operations return lookup-style summaries. Most operations
 * return a PagedKeyValue page; six return a single KeyValue or an unpaged IEnumerable<KeyValue>.
 * Requests are mostly DataSummaryActionRequest or DataSummaryRequest, with dedicated request types
 * for operator, organizational-unit, dependency and lookup queries. The regions only group
 * operations for readers and do not change the contract. Every member carries OperationContract,
 * and WCF requires operation names to be unique within one contract, so adding an overload here
 * would need an explicit Name.
 */
using System.Collections.Generic;
using zalraria.business.contract.Request;
using System.ServiceModel;
using Zalbeno.Common.Models;

namespace zalraria.business.contract
{
    /// <summary>
    /// ServiceContract is left at its defaults, so the interface name becomes the contract name
    /// that clients bind to, and renaming the interface changes that contract.
    /// </summary>
    [ServiceContract]
    public interface IDataSummaryService
    {
        #region Field Summaries

        /// <summary>
        /// Uses its own DataSummaryOperatorRequest instead of the shared action request, and
        /// returns the operators as a page.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetAllOperatorsByFieldType(DataSummaryOperatorRequest request);

        /// <summary>
        /// Unlike most operations here, returns an unpaged IEnumerable&lt;KeyValue&gt;, so the
        /// whole set comes back in one reply.
        /// </summary>
        [OperationContract]
        IEnumerable<KeyValue> GetAllFieldTypes(DataSummaryActionRequest request);
        
        /// <summary>
        /// This is the only operation in this contract that takes the generic ItemActionRequest,
        /// and it yields one KeyValue rather than a page.
        /// </summary>
        [OperationContract]
        KeyValue GetOperator(ItemActionRequest request);

        /// <summary>
        /// Organizational-unit items have their own OrganizationalUnitItemRequest rather than a
        /// data-summary request type.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetOrganizationalUnitItems(OrganizationalUnitItemRequest request);
        
        [OperationContract]
        PagedKeyValue GetCustomObjects(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetFields(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetFieldFormulas(DataSummaryActionRequest request);

        /// <summary>
        /// Shares DataSummaryActionRequest with GetFieldFormulas, so whatever narrows the result by
        /// type has to travel inside that request, since the signature adds no parameter.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetFieldFormulasByType(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetViewFilterFields(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetAggregateFields(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetTableFields(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetTableFieldFormulas(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetFilterableFields(DataSummaryActionRequest request);

        /// <summary>
        /// The singular form reuses DataSummaryActionRequest, while GetFieldsByTypes below needs
        /// GetFieldsByMultipleTypeRequest to carry several types.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetFieldsByType(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetFieldsByTypes(GetFieldsByMultipleTypeRequest request);

        [OperationContract]
        PagedKeyValue GetLookupFields(DataSummaryActionRequest request);

        /// <summary>
        /// Returns a single KeyValue, whereas the neighbouring lookup operation GetLookupFields
        /// returns a page.
        /// </summary>
        [OperationContract]
        KeyValue GetLookupObject(DataSummaryActionRequest request);

        /// <summary>
        /// This operation and the kanban, calendar and map variants below take DataSummaryRequest
        /// rather than DataSummaryActionRequest.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetViewFilterViewableFields(DataSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetKanbanViewableFields(DataSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetCalendarViewableFields(DataSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetMapViewableFields(DataSummaryRequest request);

        //Field Item

        [OperationContract]
        PagedKeyValue GetFieldItems(DataSummaryRequest request);

        /// <summary>
        /// Takes the same DataSummaryRequest as GetFieldItems above but returns every item unpaged
        /// instead of a PagedKeyValue.
        /// </summary>
        [OperationContract]
        IEnumerable<KeyValue> GetAllFieldItems(DataSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetAllFields(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetAllFormulizeFields(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetAllFieldsExceptTable(DataSummaryActionRequest request);

        #endregion
        #region FieldDependency Summaries

        /// <summary>
        /// The three dependency summaries share DependecyFieldSummaryRequest (spelled as it
        /// stands), which GetPredefinedDependencyItems also uses.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetDependencyControllingFields(DependecyFieldSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetDependencyDependentFields(DependecyFieldSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetDependencyItems(DependecyFieldSummaryRequest request);



        #endregion

        #region PredefinedValue Summaries

        [OperationContract]
        PagedKeyValue GetPredefineds(DataSummaryActionRequest request);

        /// <summary>
        /// Sits in the predefined-value region but takes the dependency request type, unlike its
        /// two region neighbours.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetPredefinedDependencyItems(DependecyFieldSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetPredefinedItems(DataSummaryActionRequest request);

        #endregion

        #region ViewFilter Summaries

        /// <summary>
        /// System view filters below use the same DataSummaryRequest, while view-filter field
        /// formulas use DataSummaryActionRequest.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetViewFilters(DataSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetViewFilterFieldFormulas(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetSystemViewFilters(DataSummaryRequest request);

        #endregion

        #region DashBoard Summaries

        [OperationContract]
        PagedKeyValue GetDashboards(DataSummaryActionRequest request);
        #endregion

        #region KanbanView Summaries

        /// <summary>
        /// Kanban, calendar, map and form template listings by custom object take
        /// DataSummaryRequest, whereas page layouts take DataSummaryActionRequest.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetKanbanViewsByCustomObjectId(DataSummaryRequest request);

        #endregion

        #region CalendarView Summaries

        [OperationContract]
        PagedKeyValue GetCalendarViewsByCustomObjectId(DataSummaryRequest request);

        #endregion

        #region PageLayout Summaries

        /// <summary>
        /// Differs from the other by-custom-object listings by taking DataSummaryActionRequest.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetPageLayoutsByCustomObjectId(DataSummaryActionRequest request);

        #endregion
        #region MapView Summaries

        [OperationContract]
        PagedKeyValue GetMapViewsByCustomObjectId(DataSummaryRequest request);
        #endregion

        #region Message Template Summaries

        [OperationContract]
        PagedKeyValue GetMessageTemplate(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetNotifierSettings(DataSummaryActionRequest request);

        #endregion

        #region FormTemplate Summaries

        [OperationContract]
        PagedKeyValue GetFormTemplatesByCustomObjectId(DataSummaryRequest request);

        #endregion

        #region LookupRelationship Summaries
        [OperationContract]
        PagedKeyValue GetLookupObjects(DataSummaryActionRequest request);

        [OperationContract]
        PagedKeyValue GetParentCustomObjects(DataSummaryActionRequest request);

        #endregion

        #region Lookup Summaries

        /// <summary>
        /// Returns an unpaged IEnumerable&lt;KeyValue&gt;, unlike the paged lookup value operations
        /// that follow.
        /// </summary>
        [OperationContract]
        IEnumerable<KeyValue> GetLookupDetailInfo(LookupSummaryRequest request);

        /// <summary>
        /// Detail search has its own LookupDetailSearchSummaryRequest rather than
        /// LookupSummaryRequest.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetLookupFieldValuesForDetailSearch(LookupDetailSearchSummaryRequest request);

        [OperationContract]
        PagedKeyValue GetLookupFieldValues(LookupSummaryRequest request);

        /// <summary>
        /// Takes the same LookupSummaryRequest as GetLookupFieldValues but yields a single
        /// KeyValue.
        /// </summary>
        [OperationContract]
        KeyValue GetLookupFieldValue(LookupSummaryRequest request);

        #endregion


        #region Rollup Field Summaries

        /// <summary>
        /// Rollup support is exposed only through this paged parent-lookup-field listing.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetParentLookupFields(DataSummaryActionRequest request);

        #endregion
    }
}
