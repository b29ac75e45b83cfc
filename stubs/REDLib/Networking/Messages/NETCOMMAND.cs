// Stand-in for REDLib's command numbers: the log messages that zone servers send.
namespace REDLib.Networking.Messages
{
    public enum NETCOMMAND : ushort
    {
        NC_LOG_GAME_DATA_TYPE_0 = 0x0401,
        NC_LOG_GAME_DATA_TYPE_1,
        NC_LOG_GAME_DATA_TYPE_2,
        NC_LOG_GAME_DATA_TYPE_3,
        NC_LOG_GAME_DATA_TYPE_4,
        NC_LOG_GAME_DATA_TYPE_5,
        NC_LOG_GAME_DATA_TYPE_6,
        NC_LOG_GAME_DATA_TYPE_7,
        NC_LOG_GAME_DATA_TYPE_8,
        NC_LOG_GAME_DATA_TYPE_9,
        NC_LOG_GAME_DATA_TYPE_A,
        NC_LOG_GAME_DATA_TYPE_B,
        NC_LOG_GAME_DATA_TYPE_C,
        NC_LOG_GAME_DATA_TYPE_D,
        NC_LOG_GAME_DATA_TYPE_E,
        NC_LOG_GAME_DATA_TYPE_F,
        NC_LOG_GAME_DATA_TYPE_G,
        NC_LOG_GAME_DATA_TYPE_H,
        NC_LOG_GAME_DATA_TYPE_I,
        NC_LOG_GAME_DATA_TYPE_J,
        NC_LOG_GAME_DATA_TYPE_K
    }
}
