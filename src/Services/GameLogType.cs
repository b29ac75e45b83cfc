/*
 * Numbers the kinds of game events a log entry can record.
 */
namespace GameLogServer.Services
{
    enum GameLogType
    {
        /// <summary>
        /// Counting starts at 1, so ItemSellNPC equals 11.
        /// </summary>
        Login = 1,
        Logout,
        Link,
        CharCreation,
        CharDeletion,
        ItemCraftTaken,
        ItemUse,
        ItemPickUp,
        ItemDrop,
        ItemBuyNPC,
        ItemSellNPC
    }
}
