namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Parameter group numbers.
    /// </summary>
    public enum PGN
    {
        // Standard groups
        DM1 = 65226,                            // 0xFECA active DTCs
        Hmi3201 = 65226,                        // handled as the DTC broadcast (PGN 65226)
        DM2 = 65227,                            // 0xFECB previously active DTCs
        DM3 = 65228,                            // 0xFECC clear previously active DTCs
        Dm4 = 65229,                            // 0xFECD freeze frame
        Dm11 = 65235,                           // 0xFED3 clear active DTCs (PGN 65235)
        VehicleIdentificationNumber = 65260,    // 0xFEEC
        CANTP_CM = 0xEC00,                      // TP.CM, connection management
        CanTP_CM = 0xEC00,
        multipacketTransportProtocol = 0xEC00,
        CANTP_DT = 0xEB00,                      // TP.DT, data transfer
        ACL = 0xEE00,                           // address claimed
        Request = 0xEA00,                       // request for a PGN
        ProprietarialA = 0xEE00,                // handled as the address claimed notification
        UdsPhysical = 0xDA00,                   // from the Gen3 diagnostic id 0x18DA3DF0
        UdsGlobal = 0xDB00,                     // UDS functional addressing
        DiagRead = 0xEF00,                      // from the UDA2 diagnostic ids 0x18EF3DF9 / 0x18EFF93D
        UDS_Response = 0xEF00,                  // UDA2 diagnostic reply id 0x18EFF93D
        Hmi3202 = 0xFF52,                       // NOx sensor operation hours

        // J1939MsgCMTP casts this one to byte in a constant expression, so it must fit a byte;
        // its low byte moved into the second byte gives the TP.CM PGN 0xEC00.
        ClearToSendToStart = 0xEC,

        // Proprietary numbers
        notdefined = 0xFF60,
        ClearToSendToStart1 = 0xFF61,
        ClearToSendToStart2 = 0xFF62,
        ClearToSendToStart3 = 0xFF63,
        ClearToSendToStart4 = 0xFF64,
        EngineFluidLPT = 0xFF65,
        SP_PGN = 0xFF66,
        GD_PGN = 0xFF67,
        BA1 = 0xFF68,
        Innovate1 = 0xFF69,
        Gen3DiagSessionCtrlResp = 0xFF6A,
        SwVerDiagResp = 0xFF6B,
        IdDiagResp = 0xFF6C,
        Gen3SecurityReqSeedResp = 0xFF6D,
        Gen3SecurityRespSeedResp = 0xFF6E,
        SwVerDiagMomentRav = 0xFF6F,
        SwVerDiagMomentStm = 0xFF70,
        BookKeepingDescriReq = 0xFF71,
        DosingSystemControl = 0xFF72,           // UDA2 valve states (ValveStateMap)
    }
}
