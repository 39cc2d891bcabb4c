/*
 * Moves the whole saved snapshot between a binary file and the shared Globals fields. Loading
 * deserializes the file into a FileSave, reads the same file a second time into Globals.oldData,
 * hands the snapshot's groups to Globals and then forces fixed values onto some channel entries.
 * Saving first calls Globals.init_saveData and then serializes Globals.fileSave. Only the
 * default-file save refreshes oldData.
 */
using System;
using WindowsFormsApplication1;
using WindowsFormsApplication1.tools;
using System.IO;
using DcrWpf.domain;

namespace DcrWpf.tools
{
    /// <summary>
    /// 将所有需要保存的数据序列化和反序列化
    /// </summary>
    public class AllFileSerial
    {
        /// <summary>
        /// 从文件中加载数据
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="flag">0 加载默认数据文件 其他 打开指定文件</param>
        /// <returns>是否成功</returns>
        public static bool loadFromFile(string path, string name, int flag)
        {
            bool result = false;
            string path1;
            // With flag 0, name is ignored and the default Dcr-data.dat in path is used; any other
            // flag joins path and name with a backslash.
            if (flag == 0)
            {
                path1 = path + "\\" + "Dcr-data.dat";
            }
            else
            {
                path1 = path + "\\" + name;
            }
            try
            {
                FileSave fileSave = new FileSave();

                // A missing file is not an error: result stays false and the Globals are left
                // untouched.
                if (File.Exists(path1))
                {

                    // Both branches read the file that path1 already names.
                    if (flag == 0)
                    {
                        fileSave = (FileSave)SerializeHelper.DeserializeFromBinary(fileSave.GetType(), path + "\\" + "Dcr-data.dat");
                        Globals.oldData = (FileSave)SerializeHelper.DeserializeFromBinary(fileSave.GetType(), path + "\\" + "Dcr-data.dat");
                    }
                    else
                    {
                        fileSave = (FileSave)SerializeHelper.DeserializeFromBinary(fileSave.GetType(), path1);
                        Globals.oldData = (FileSave)SerializeHelper.DeserializeFromBinary(fileSave.GetType(), path1);
                    }
                    Globals.channelDataExtends = fileSave.channelDataExtends;
                    Globals.radioDataExtends = fileSave.radioDataExtends;
                    Globals.contactsDatas = fileSave.contactsDatas;
                    Globals.groupContactsDatas = fileSave.groupContactsDatas;
                    Globals.msgDatas = fileSave.msgDatas;
                    Globals.enctyDatas1 = fileSave.enctyDatas1;
                    Globals.functionData = fileSave.functionData;
                    Globals.receGroups = fileSave.receGroups;
                    Globals.publicEncty = fileSave.publicEncty;
                    Globals.publicChannelData = fileSave.publicChannelData;
                    // Applied after every successful read, whatever the file held: entry 14 has
                    // five fields reset and entries 30 to 34 have U16_TxUcCode zeroed. The array
                    // needs at least 97 entries because index 96 is used below.
                    Globals.channelDataExtends[14].U16_rxUcCode = 0;
                    Globals.channelDataExtends[14].U16_TxUcCode = 0;
                    Globals.channelDataExtends[14].Sel_cal = 0;
                    Globals.channelDataExtends[14].encypt = 0;
                    Globals.channelDataExtends[14].U8_emgCode = "255";
                    Globals.channelDataExtends[30].U16_TxUcCode = 0;
                    Globals.channelDataExtends[31].U16_TxUcCode = 0;
                    Globals.channelDataExtends[32].U16_TxUcCode = 0;
                    Globals.channelDataExtends[33].U16_TxUcCode = 0;
                    Globals.channelDataExtends[34].U16_TxUcCode = 0;
                    // publicEncty must be non-null here; entry 96's encypt is cleared only when
                    // ComEncryptOn is 0.
                    if (Globals.publicEncty.ComEncryptOn == 0)
                        Globals.channelDataExtends[96].encypt = 0;
                    result = true;
                }

            }
            catch (Exception e)
            {
                // Any failure, such as a deserialization error or a channel array that is too
                // short, returns false, yet Globals fields assigned before the failure keep their
                // new values.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 将数据写到文件中
        /// </summary>
        /// <param name="path">路径</param>
        public static void saveToFile(string path, string name)
        {
            //拷贝数据
            Globals.init_saveData();
            // An empty name writes the default file and re-reads it into Globals.oldData. A
            // non-empty name writes only that file and leaves oldData as it was. There is no
            // catch, so write errors reach the caller.
            if ("".Equals(name))
            {
                SerializeHelper.SerializeToBinary(Globals.fileSave, path + "\\" + "Dcr-data.dat");
                Globals.oldData = (FileSave)SerializeHelper.DeserializeFromBinary(Globals.fileSave.GetType(), path + "\\" + "Dcr-data.dat");
            }
            else
            {
                SerializeHelper.SerializeToBinary(Globals.fileSave, path + "\\" + name);
            }
        }
    }
}
