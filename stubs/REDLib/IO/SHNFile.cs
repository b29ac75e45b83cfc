// Stand-in for REDLib's Shine table reader: a DataTable filled from a .shn file
// (32 header bytes, the file's length, then the XOR-encrypted table).
using System;
using System.Data;
using System.IO;
using System.Text;

namespace REDLib.IO
{
    public class SHNFile : DataTable
    {
        public SHNFile(String Path)
        {
            Byte[] Data = File.ReadAllBytes(Path)[36..];
            Byte Key = (Byte)Data.Length;
            for (Int32 i = Data.Length - 1; i >= 0; i--)
            {
                Data[i] ^= Key;
                Key = (Byte)(((i & 0x0F) + 0x55) ^ (i * 11) ^ Key ^ 0xAA);
            }
            using (BinaryReader Reader = new BinaryReader(new MemoryStream(Data)))
            {
                UInt32 RowCount = Reader.ReadUInt32();
                Reader.ReadUInt32();
                UInt32[] Types = new UInt32[Reader.ReadUInt32()];
                Int32[] Lengths = new Int32[Types.Length];
                for (Int32 c = 0; c < Types.Length; c++)
                {
                    String Name = ReadText(Reader, 48);
                    Types[c] = Reader.ReadUInt32();
                    Lengths[c] = Reader.ReadInt32();
                    Columns.Add(Name, Types[c] switch { 1 => typeof(Byte), 2 => typeof(UInt16), 3 => typeof(UInt32), 9 => typeof(String), _ => throw new NotSupportedException(String.Format("Column type {0} in {1}.", Types[c], Path)) });
                }
                for (UInt32 r = 0; r < RowCount; r++)
                {
                    Reader.ReadUInt16();
                    Object[] Values = new Object[Types.Length];
                    for (Int32 c = 0; c < Types.Length; c++)
                        Values[c] = Types[c] switch { 1 => Reader.ReadByte(), 2 => Reader.ReadUInt16(), 3 => Reader.ReadUInt32(), _ => ReadText(Reader, Lengths[c]) };
                    Rows.Add(Values);
                }
            }
        }

        private static String ReadText(BinaryReader Reader, Int32 Length)
        {
            return Encoding.ASCII.GetString(Reader.ReadBytes(Length)).Split('\0')[0];
        }
    }
}
