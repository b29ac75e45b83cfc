/*
 * Writes game log rows through stored procedures on the server's shared ODBC connection, and
 * prints a stored row as readable text. Add and each AddType variant call their own p_GameLog_Add
 * procedure with a subset of the log columns and return the nLogNo output. LogToConsole takes such
 * a number, reads the row back with p_GameLog_GetEntry, and turns its character number into the
 * sID text from the character database named in config. It then formats one message by log type,
 * with item names taken from Program.ItemNames, so LoadData must have run before item logs are
 * printed.
 */
using REDLib;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using REDLib.SQL;
using REDLib.Debugging;
using System.Data.Odbc;

namespace GameLogServer.Services
{
    static class LogService
    {
        /// <summary>
        /// Prints at most one message. Each handled log type returns right after printing, while an
        /// unhandled type reaches default and the loop reads the next row. Nothing is printed and
        /// the method returns when the entry has no rows or the character lookup reports nRet of
        /// zero or less.
        /// </summary>
        internal static void LogToConsole(Int64 LogNo)
        {
            using (var SP = new StoredProcedure("p_GameLog_GetEntry", Program.ServerInstance.ODBCConnection))
            {
                // LogNo is the value returned earlier by Add or one of the AddType variants.
                SP.AddParameter("nLogNo", LogNo);                
                // Rows are read partly by ordinal (2 is the log type, 3 the character number, 4 to
                // 6 the map text and X, Y for Link) and partly by column name in the item
                // branches. The procedure's column order and its names must both stay as this code
                // expects.
                using (OdbcDataReader DataReader = SP.RunReader())
                    if (DataReader.HasRows)
                        while (DataReader.Read())
                        {
                            String User;
                            // The procedure name gets the database name from ODBC/CharacterDBName
                            // in front. For example, a value of Char gives
                            // Char.dbo.p_Char_GetCharID. It runs on the same connection as the
                            // open reader.
                            using (StoredProcedure SP2 = new StoredProcedure(String.Format("{0}.dbo.p_Char_GetCharID", Program.ServerInstance.Config.GetString("ODBC", "CharacterDBName")), Program.ServerInstance.ODBCConnection))
                            {
                                // The character number comes from column 3 of the log row.
                                SP2.AddParameter("nCharNo", DataReader.GetInt32(3));
                                // sID is registered with size 40, and both outputs are read only
                                // after Run.
                                SP2.AddOutput<String>("sID", 40);
                                SP2.AddOutput<Int32>("nRet");                               
                                User = SP2.Run().GetOutput<String>("sID");
                                // A result of zero or below ends the whole method, so any later
                                // rows are never looked at.
                                if (SP2.GetOutput<Int32>("nRet") <= 0)
                                    return;
                            }
                            // Casting the Int32 to GameLogType does no range check, so numbers
                            // that are not enum members go to default.
                            switch ((GameLogType)DataReader.GetInt32(2))
                            {
                                case GameLogType.Login:
                                    Log.Print(String.Format("{0} logged in.", User));
                                    return;
                                case GameLogType.Logout:
                                    Log.Print(String.Format("{0} logged out.", User));
                                    return;
                                case GameLogType.Link:
                                    // Link prints the map text and X, Y only. Z is not read.
                                    Log.Print(String.Format("{0} linked to {1}. X: {2}. Y: {3}.", User, DataReader.GetString(4), DataReader.GetInt32(5), DataReader.GetInt32(6)));
                                    return;
                                case GameLogType.CharCreation:
                                    Log.Print(String.Format("{0} was created.", User));
                                    return;
                                case GameLogType.CharDeletion:
                                    Log.Print(String.Format("{0} was deleted.", User));
                                    return;
                                case GameLogType.ItemCraftTaken:
                                    // Convert.ToUInt16 throws OverflowException for a target id
                                    // outside 0 to 65535. The name is then looked up in ItemNames
                                    // by that id. nInt2 is printed as the amount taken, nInt1 as
                                    // the new stack amount and nBigint1 as the new item key.
                                    Log.Print(String.Format("{0} took {1} from {2} ({3}). New stack amount: {4}. New item key: {5}.", User, Convert.ToInt32(DataReader["nInt2"]), Program.ItemNames[Convert.ToUInt16(DataReader["nTargetID"])], DataReader["nItemKey"], DataReader["nInt1"], DataReader["nBigint1"]));
                                    return;
                                case GameLogType.ItemUse:
                                    // Unlike the craft branch, the item id comes from nInt1, and
                                    // nInt2 is the count left.
                                    Log.Print(String.Format("{0} used {1} ({2}). Left with: {3}.", User, Program.ItemNames[Convert.ToUInt16(DataReader["nInt1"])], DataReader["nItemKey"], DataReader["nInt2"]));
                                    return;
                                case GameLogType.ItemPickUp:
                                    // Pick-up and drop print only the item name, looked up from
                                    // nInt1 with the same UInt16 conversion.
                                    Log.Print(String.Format("{0} picked up {1}.", User, Program.ItemNames[Convert.ToUInt16(DataReader["nInt1"])]));
                                    return;
                                case GameLogType.ItemDrop:
                                    Log.Print(String.Format("{0} dropped {1}.", User, Program.ItemNames[Convert.ToUInt16(DataReader["nInt1"])]));
                                    return;
                                case GameLogType.ItemBuyNPC:
                                    // Buy and sell print nItemKey in brackets and nBigint1 as the
                                    // price.
                                    Log.Print(String.Format("{0} bought {1} ({2}) from NPC. Price: {3}", User, Program.ItemNames[Convert.ToUInt16(DataReader["nInt1"])], DataReader["nItemKey"], DataReader["nBigint1"]));
                                    return;
                                case GameLogType.ItemSellNPC:
                                    Log.Print(String.Format("{0} sold {1} ({2}) to NPC. Price: {3}", User, Program.ItemNames[Convert.ToUInt16(DataReader["nInt1"])], DataReader["nItemKey"], DataReader["nBigint1"]));
                                    return;
                                default:
                                    break;
                            }
                        }
                    else
                        return;
            }
        }
                
        /// <summary>
        /// Writes a row with every column this class uses and returns its new nLogNo. The AddType
        /// variants below call their own procedures with subsets of the same parameter names, so
        /// choose the one whose parameters cover the data a log type needs. Type is the raw number
        /// that LogToConsole later casts to GameLogType.
        /// </summary>
        internal static Int64 Add(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetCharNo, Int32 TargetID, Int64 ItemKey, Int32 Int1, Int32 Int2, Int32 Int3, Int64 Bigint1)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add", Program.ServerInstance.ODBCConnection))
            {
                // nLogNo is registered as an Int64 output before the inputs, as in every variant.
                // It is the number LogToConsole takes.
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                // MapIndx is sent as sMap. The Link branch reads a string from column 4 as the map
                // name.
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetCharNo", TargetCharNo);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nInt3", Int3);
                SP.AddParameter("nBigint1", Bigint1);
                // Run executes the procedure and GetOutput reads nLogNo from it. The return value
                // is taken before the using block disposes the procedure.
                return  SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Here and below, position means sMap with nMapX, nMapY and nMapZ. This variant sends only
        /// type, character number and position: no target, item key or integer columns.
        /// </summary>
        internal static Int64 AddType1(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type1", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus two integers, nInt1 and nInt2, without target or item key.
        /// </summary>
        internal static Int64 AddType2(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z, Int32 Int1, Int32 Int2)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type2", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus target character, target id and one integer, with no item key.
        /// </summary>
        internal static Int64 AddType3(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetCharNo, Int32 TargetID, Int32 Int1)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type3", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetCharNo", TargetCharNo);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nInt1", Int1);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus three integers, nInt1 to nInt3.
        /// </summary>
        internal static Int64 AddType4(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 Int1, Int32 Int2, Int32 Int3)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type4", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nInt3", Int3);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Sends no map or coordinates at all, only type, character number and two integers.
        /// </summary>
        internal static Int64 AddType5(Int32 Type, Int32 CharNo, Int32 Int1, Int32 Int2)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type5", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus nInt1 and the 64-bit nBigint1. nBigint1 is the column the NPC buy and sell
        /// branches print as the price.
        /// </summary>
        internal static Int64 AddType6(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
           Int32 Int1, Int64 Bigint1)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type6", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nBigint1", Bigint1);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus a target character and two integers, without a target id.
        /// </summary>
        internal static Int64 AddType7(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetCharNo, Int32 Int1, Int32 Int2)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type7", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetCharNo", TargetCharNo);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus one integer. nInt1 is the column the pick-up and drop branches turn into
        /// an item name.
        /// </summary>
        internal static Int64 AddType8(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z, Int32 Int1)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type8", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nInt1", Int1);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus item key, nInt1 and nInt2. These are the three columns the ItemUse branch
        /// reads: nInt1 as the item id and nInt2 as the count left.
        /// </summary>
        internal static Int64 AddType9(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int64 ItemKey, Int32 Int1, Int32 Int2)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_Type9", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// No map or coordinates. Carries both character numbers, the target id, item key and three
        /// integers.
        /// </summary>
        internal static Int64 AddTypeA(Int32 Type, Int32 CharNo, Int32 TargetCharNo, Int32 TargetID, Int64 ItemKey,
            Int32 Int1, Int32 Int2, Int32 Int3)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeA", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("nTargetCharNo", TargetCharNo);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nInt3", Int3);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// The same parameters as Add except nBigint1.
        /// </summary>
        internal static Int64 AddTypeB(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetCharNo, Int32 TargetID, Int64 ItemKey, Int32 Int1, Int32 Int2, Int32 Int3)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeB", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetCharNo", TargetCharNo);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nInt3", Int3);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus target id, item key and three integers, with no target character and no
        /// nBigint1.
        /// </summary>
        internal static Int64 AddTypeC(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetID, Int64 ItemKey, Int32 Int1, Int32 Int2, Int32 Int3)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeC", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nInt3", Int3);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Item key and two integers for a character, with no position and no target.
        /// </summary>
        internal static Int64 AddTypeD(Int32 Type, Int32 CharNo, Int64 ItemKey, Int32 Int1, Int32 Int2)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeD", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);                
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// The only variant without nCharNo. It sends type, position, target id, item key and two
        /// integers.
        /// </summary>
        internal static Int64 AddTypeE(Int32 Type, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetID, Int64 ItemKey, Int32 Int1, Int32 Int2)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeE", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Takes exactly the parameters of AddTypeC but calls p_GameLog_Add_TypeF, so only the
        /// procedure separates the two.
        /// </summary>
        internal static Int64 AddTypeF(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetID, Int64 ItemKey, Int32 Int1, Int32 Int2, Int32 Int3)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeF", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nInt3", Int3);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus target id, item key, two integers and nBigint1. This covers every named
        /// column the ItemCraftTaken branch reads.
        /// </summary>
        internal static Int64 AddTypeG(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetID, Int64 ItemKey, Int32 Int1, Int32 Int2, Int64 Bigint1)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeG", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nBigint1", Bigint1);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus a target character only.
        /// </summary>
        internal static Int64 AddTypeH(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z, Int32 TargetCharNo)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeH", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetCharNo", TargetCharNo);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// Position plus a target character and target id, with no item or integer columns.
        /// </summary>
        internal static Int64 AddTypeI(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z, 
            Int32 TargetCharNo, Int32 TargetID)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeI", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetCharNo", TargetCharNo);
                SP.AddParameter("nTargetID", TargetID);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

        /// <summary>
        /// AddTypeC's parameters without nInt3: position, target id, item key, nInt1 and nInt2.
        /// </summary>
        internal static Int64 AddTypeJ(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 TargetID, Int64 ItemKey, Int32 Int1, Int32 Int2)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeJ", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nTargetID", TargetID);
                SP.AddParameter("nItemKey", ItemKey);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }


        /// <summary>
        /// Position plus two integers and nBigint1, with no target or item key.
        /// </summary>
        internal static Int64 AddTypeK(Int32 Type, Int32 CharNo, String MapIndx, Int32 X, Int32 Y, Int32 Z,
            Int32 Int1, Int32 Int2, Int64 Bigint1)
        {
            using (var SP = new StoredProcedure("p_GameLog_Add_TypeK", Program.ServerInstance.ODBCConnection))
            {
                SP.AddOutput<Int64>("nLogNo", -1);
                SP.AddParameter("nType", Type);
                SP.AddParameter("nCharNo", CharNo);
                SP.AddParameter("sMap", MapIndx);
                SP.AddParameter("nMapX", X);
                SP.AddParameter("nMapY", Y);
                SP.AddParameter("nMapZ", Z);
                SP.AddParameter("nInt1", Int1);
                SP.AddParameter("nInt2", Int2);
                SP.AddParameter("nBigint1", Bigint1);
                return SP.Run().GetOutput<Int64>("nLogNo");
            }
        }

    }
}
