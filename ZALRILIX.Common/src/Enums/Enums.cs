namespace ZALRILIX.Common.Enums
{
    /// <summary>
    /// Kind of database behind IDbTable and IDataAccessFactory.
    /// </summary>
    public enum DbSource
    {
        Sql,
    } // enum DbSource

    public enum DataSortMode
    {
    } // enum DataSortMode

    public enum LangManWorkMode
    {
    } // enum LangManWorkMode

    public enum MetaType
    {
    } // enum MetaType
} // namespace ZALRILIX.Common.Enums
