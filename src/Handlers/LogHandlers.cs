/*
 * Decodes game log messages of many fixed layouts and hands each decoded record to LogService.
 * Each static handler is tied to one NETCOMMAND value through MessageHandler. It reads its fields
 * from the NetworkMessage strictly in sequence, passes them in that order to the matching
 * LogService Add method, and gives that method's result to LogService.LogToConsole. Most layouts
 * share a leading block of lr, accUID, a 12-length account string, charUID, charLV and a jumin
 * number, followed by type-specific fields. The handlers keep no state; what is kept or printed is
 * left to LogService.
 */
using GameLogServer.Services;
using REDLib.Networking.Messages;

namespace GameLogServer.Handlers
{
	public static class LogHandlers
	{
		/// <summary>
		/// This is one of the longer read sequences in the class. After the shared prefix come two
		/// location ints, a long amount, three ints and a long current amount: ten Int32 and two
		/// Int64 reads plus the string. Every read advances the message, so inserting, removing or
		/// reordering any read shifts every later field.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_0)]
		public static void NC_LOG_GAME_DATA_TYPE_0(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			// Passed a length of 12. The fields after it land correctly only if the sender writes
			// the account string at this same width; every handler that reads the string uses 12.
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int locID1 = Msg.ReadInt32();
			int locID2 = Msg.ReadInt32();
			long amount = Msg.ReadInt64();
			int moneyKind = Msg.ReadInt32();
			int potID = Msg.ReadInt32();
			int buyType = Msg.ReadInt32();
			long currentAmount = Msg.ReadInt64();
			// The Add result goes straight into LogToConsole, so whatever Add returns is what gets
			// printed. This is the only handler whose service method is plain Add rather than a
			// lettered or numbered variant.
			LogService.LogToConsole(LogService.Add(lr, accUID, accID, charUID, charLV, juminNO, locID1, locID2, amount, moneyKind, potID, buyType, currentAmount));
		}

		/// <summary>
		/// Carries only the shared prefix, with nothing read after the jumin number.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_1)]
		public static void NC_LOG_GAME_DATA_TYPE_1(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int JuminNO = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType1(lr, accUID, accID, charUID, charLV, JuminNO));
		}

		/// <summary>
		/// The shared prefix is followed by two Contents ints, passed on in read order.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_2)]
		public static void NC_LOG_GAME_DATA_TYPE_2(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int JuminNO = Msg.ReadInt32();
			int Contents1 = Msg.ReadInt32();
			int Contents2 = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType2(lr, accUID, accID, charUID, charLV, JuminNO, Contents1, Contents2));
		}

		/// <summary>
		/// Three ints follow the prefix. chat_Length is an Int32 taken from the message, not
		/// measured from any text, since no chat text is read here.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_3)]
		public static void NC_LOG_GAME_DATA_TYPE_3(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int JuminNO = Msg.ReadInt32();
			int chat_Mode = Msg.ReadInt32();
			int chat_Mode2 = Msg.ReadInt32();
			int chat_Length = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType3(lr, accUID, accID, charUID, charLV, JuminNO, chat_Mode, chat_Mode2, chat_Length));
		}

		/// <summary>
		/// Three JobCode ints follow the prefix and are passed on in 1, 2, 3 order.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_4)]
		public static void NC_LOG_GAME_DATA_TYPE_4(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int JuminNO = Msg.ReadInt32();
			int JobCode1 = Msg.ReadInt32();
			int JobCode2 = Msg.ReadInt32();
			int JobCode3 = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType4(lr, accUID, accID, charUID, charLV, JuminNO, JobCode1, JobCode2, JobCode3));
		}

		/// <summary>
		/// Shortest layout: four Int32 reads and no account string. A message laid out with the
		/// shared prefix would be misread here from the third field on.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_5)]
		public static void NC_LOG_GAME_DATA_TYPE_5(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType5(lr, accUID, charUID, charLV));
		}

		/// <summary>
		/// Same prefix and logType as type 7, but logType is followed by a single Int64 logData
		/// instead of two Int32 values. The two layouts differ only in that tail and must not be
		/// swapped.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_6)]
		public static void NC_LOG_GAME_DATA_TYPE_6(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int logType = Msg.ReadInt32();
			long logData = Msg.ReadInt64();
			LogService.LogToConsole(LogService.AddType6(lr, accUID, accID, charUID, charLV, juminNO, logType, logData));
		}

		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_7)]
		public static void NC_LOG_GAME_DATA_TYPE_7(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int logType = Msg.ReadInt32();
			int logData1 = Msg.ReadInt32();
			int logData2 = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType7(lr, accUID, accID, charUID, charLV, juminNO, logType, logData1, logData2));
		}

		/// <summary>
		/// The prefix is followed by a single Seq int.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_8)]
		public static void NC_LOG_GAME_DATA_TYPE_8(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int Seq = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType8(lr, accUID, accID, charUID, charLV, juminNO, Seq));
		}

		/// <summary>
		/// The Int64 amount comes directly after the prefix, followed by moneyKind and LogType as
		/// ints.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_9)]
		public static void NC_LOG_GAME_DATA_TYPE_9(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			long amount = Msg.ReadInt64();
			int moneyKind = Msg.ReadInt32();
			int LogType = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddType9(lr, accUID, accID, charUID, charLV, juminNO, amount, moneyKind, LogType));
		}

		/// <summary>
		/// No account string and no character fields. After lr, accUID and juminNO come optType, an
		/// Int64 reasonUID and three ints, and AddTypeA receives them in that same order.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_A)]
		public static void NC_LOG_GAME_DATA_TYPE_A(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int optType = Msg.ReadInt32();
			long reasonUID = Msg.ReadInt64();
			int quantity = Msg.ReadInt32();
			int itemCode = Msg.ReadInt32();
			int itemFixCode = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeA(lr, accUID, juminNO, optType, reasonUID, quantity, itemCode, itemFixCode));
		}

		/// <summary>
		/// The longest argument list in the class, at twelve values. StartUID is its only Int64 and
		/// sits between ItemCode and Seq.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_B)]
		public static void NC_LOG_GAME_DATA_TYPE_B(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int JuminNO = Msg.ReadInt32();
			int LocID = Msg.ReadInt32();
			int ItemCode = Msg.ReadInt32();
			long StartUID = Msg.ReadInt64();
			int Seq = Msg.ReadInt32();
			int Level = Msg.ReadInt32();
			int use = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeB(lr, accUID, accID, charUID, charLV, JuminNO, LocID, ItemCode, StartUID, Seq, Level, use));
		}

		/// <summary>
		/// After the prefix, the Int64 uid sits between locationID and the three trailing ints
		/// potID, qty and currentQTY.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_C)]
		public static void NC_LOG_GAME_DATA_TYPE_C(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accID = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int JuminNO = Msg.ReadInt32();
			int locationID = Msg.ReadInt32();
			long uid = Msg.ReadInt64();
			int potID = Msg.ReadInt32();
			int qty = Msg.ReadInt32();
			int currentQTY = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeC(lr, accUID, accID, charUID, charLV, JuminNO, locationID, uid, potID, qty, currentQTY));
		}

		/// <summary>
		/// Like types 5 and A, this layout has no string. itemHistoryID is read as an Int64 right
		/// after accUID.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_D)]
		public static void NC_LOG_GAME_DATA_TYPE_D(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			long itemHistoryID = Msg.ReadInt64();
			int potID = Msg.ReadInt32();
			int GetValue = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeD(lr, accUID, itemHistoryID, potID, GetValue));
		}

		/// <summary>
		/// Unlike every other layout that carries the account string, this one reads it before
		/// accUID. The second field on the wire is therefore the 12-length string, not an int.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_E)]
		public static void NC_LOG_GAME_DATA_TYPE_E(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			string accName = Msg.ReadString(12);
			int accUID = Msg.ReadInt32();
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			long itemUID = Msg.ReadInt64();
			int itemCode = Msg.ReadInt32();
			int logWhere = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeE(lr, accName, accUID, charUID, charLV, juminNO, itemUID, itemCode, logWhere));
		}

		/// <summary>
		/// Types F and G read identical fields up to locationID. F then reads an Int32 LogType,
		/// while G reads an Int64 amount, so the two cannot share one reader.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_F)]
		public static void NC_LOG_GAME_DATA_TYPE_F(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accName = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int moneyKind = Msg.ReadInt32();
			long itemUID = Msg.ReadInt64();
			int itemCode = Msg.ReadInt32();
			int locationID = Msg.ReadInt32();
			int LogType = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeF(lr, accUID, accName, charUID, charLV, juminNO, moneyKind, itemUID, itemCode, locationID, LogType));
		}

		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_G)]
		public static void NC_LOG_GAME_DATA_TYPE_G(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accName = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int moneyKind = Msg.ReadInt32();
			long itemUID = Msg.ReadInt64();
			int itemCode = Msg.ReadInt32();
			int locationID = Msg.ReadInt32();
			long amount = Msg.ReadInt64();
			LogService.LogToConsole(LogService.AddTypeG(lr, accUID, accName, charUID, charLV, juminNO, moneyKind, itemUID, itemCode, locationID, amount));
		}

		/// <summary>
		/// The prefix is followed by a single StepLogCode int.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_H)]
		public static void NC_LOG_GAME_DATA_TYPE_H(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accName = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int StepLogCode = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeH(lr, accUID, accName, charUID, charLV, juminNO, StepLogCode));
		}

		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_I)]
		public static void NC_LOG_GAME_DATA_TYPE_I(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accName = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int addPoint = Msg.ReadInt32();
			int addType = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeI(lr, accUID, accName, charUID, charLV, juminNO, addPoint, addType));
		}

		/// <summary>
		/// Reads charUID twice in different widths: once as the Int32 in the prefix and once as a
		/// separate Int64 charUID64 after MapCode. Both values are passed on.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_J)]
		public static void NC_LOG_GAME_DATA_TYPE_J(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accName = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int MapCode = Msg.ReadInt32();
			long charUID64 = Msg.ReadInt64();
			int MNLvPoint = Msg.ReadInt32();
			int MNLvItemCount = Msg.ReadInt32();
			LogService.LogToConsole(LogService.AddTypeJ(lr, accUID, accName, charUID, charLV, juminNO, MapCode, charUID64, MNLvPoint, MNLvItemCount));
		}

		/// <summary>
		/// Ends with an Int64 reasonUID after storeCode and reasonType. Type A also reads a
		/// reasonUID, but as its fifth field rather than its last.
		/// </summary>
		[MessageHandler(NETCOMMAND.NC_LOG_GAME_DATA_TYPE_K)]
		public static void NC_LOG_GAME_DATA_TYPE_K(NetworkMessage Msg)
		{
			int lr = Msg.ReadInt32();
			int accUID = Msg.ReadInt32();
			string accName = Msg.ReadString(12);
			int charUID = Msg.ReadInt32();
			int charLV = Msg.ReadInt32();
			int juminNO = Msg.ReadInt32();
			int storeCode = Msg.ReadInt32();
			int reasonType = Msg.ReadInt32();
			long reasonUID = Msg.ReadInt64();
			LogService.LogToConsole(LogService.AddTypeK(lr, accUID, accName, charUID, charLV, juminNO, storeCode, reasonType, reasonUID));
		}
	}
}
