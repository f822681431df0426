/*
 * Actions checked by CanInvoke on AudioChannelClass and ChannelClass; 0 to 2 match Start, Stop and
 * SendDtmf, and the pause and play actions jump to 5001.
 */
namespace UCCollaborationLib {

    /// <remarks>
    /// The enumeration UCCollaborationLib.ChannelAction.
    /// </remarks>
    public enum ChannelAction {

        ucChannelAction_Start = 0,

        ucChannelAction_Stop = 1,

        ucChannelAction_SendDtmf = 2,

        ucChannelAction_PauseSend = 5001,

        ucChannelAction_PauseReceive = 5002,

        ucChannelAction_PlaySend = 5003,

        ucChannelAction_PlayReceive = 5004,
    }
}
