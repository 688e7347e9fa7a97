namespace TorveDex
{
    /// <summary>
    /// The Function column of a procedure's result row: 1 insert, 2 update.
    /// </summary>
    public enum CProcedureOperation
    {
        opCreate = 1,
        opEdit = 2
    }

    /// <summary>
    /// The same operations under the names some procedures use.
    /// </summary>
    public enum HumanActionType
    {
        ACT_INS = 1,
        ACT_MOD = 2
    }
}
