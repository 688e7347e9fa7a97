namespace BelriLin
{
    /// <summary>
    /// enumerator for socket server receive state
    /// </summary>
    public enum ESocketSrvReceiveState
    { 
        ReceiveHeaderInProgress
      , HeaderArrivedWaitingData
      , AllDataArrived
    }

    /// <summary>
    /// Xml request types
    /// </summary>
    public enum ESocketSrvXmlType
    { 
        /// <summary>
        /// Undefined is -1, so Connect is 0 and the following members count up from there.
        /// </summary>
        Undefined = -1
      , Connect
      , Close 
      , Accept
      , Reject
      , Ping
      , Pong
      , CarEvent 
      , GetCarEventImage
      , CarEventImage
    }

    /// <summary>
    /// Subscribable event types
    /// </summary>
    public enum ESocketSrvSubScribeEvent
    { 
        None
      , CarEvent 
    }

    /// <summary>
    /// Warm reject codes
    /// </summary>
    public enum ESocketSrvRejectCode
    {
        /// <summary>
        /// NoError must stay 0. The other members take their numeric values from their position, so
        /// inserting a member renumbers every later code.
        /// </summary>
        NoError = 0
      , OtherError
      ,UnknownRequest
      ,InvalidRequest
      ,EventNotFound
      ,InvalidParameterImageIndex
      ,Reserved3
      ,Reserved4
      ,Reserved5
      ,Reserved6
    }
}
