namespace Dynamics.AX.Application
{
    /// <summary>
    /// Symbols of the CRM connector: the entity report's fields whose values may be expressions.
    /// </summary>
    public static class LACCRMSymbols
    {
        public const string EntityReport_RegardingPropertyName = "EntityReport_RegardingPropertyName";
        public const string EntityReport_RegardingPropertyValue = "EntityReport_RegardingPropertyValue";
        public const string EntityReport_DocumentFolder = "EntityReport_DocumentFolder";
    }
}
