namespace zalraria.business.Entities
{
    // A saved list of an object's records: criteria, their expression and ordering; ad-hoc ones are made by a search.
    public class ViewFilter
    {
        public long Id { get; set; }
        public long CustomObjectId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public string CriteriaExpression { get; set; }
        public string OrderingFieldPublicId { get; set; }
        public bool IsAscending { get; set; }
        public bool IsDefaultFilter { get; set; }
        public bool IsSystemFilter { get; set; }
        public bool IsAdHoc { get; set; }
        public bool IsActive { get; set; }
    }

    // OperatorPublicId names the comparison: equals, notEquals, contains, notContains, startsWith, greaterThan,
    // greaterOrEquals, lessThan, lessOrEquals, isEmpty, isNotEmpty.
    public class ViewFilterCriteria
    {
        public long Id { get; set; }
        public long ViewFilterId { get; set; }
        public int Number { get; set; }
        public string FieldPublicId { get; set; }
        public string OperatorPublicId { get; set; }
        public string Value { get; set; }
    }

    public class ViewFilterField
    {
        public long Id { get; set; }
        public long ViewFilterId { get; set; }
        public long FieldId { get; set; }
        public int Order { get; set; }
    }

    // Child records of another object's record: the records of LookupObjectId whose lookup field (FieldPublicId) holds it.
    public class LookupRelation
    {
        public long Id { get; set; }
        public long CustomObjectId { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public long LookupObjectId { get; set; }
        public string FieldPublicId { get; set; }
        public string ViewFilterPublicId { get; set; }
        public bool IsActive { get; set; }
    }
}
