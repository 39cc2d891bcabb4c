/*
 * Reads a whole file into a byte array, and writes a byte array to a path, replacing any file
 * already there.
 */
using System;

namespace DcrWpf.tools
{
    public class FileBinaryConvertHelper
    {
        /// 文件转换为字节数组   
        public static Byte[] File2Bytes(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                // A missing file returns an empty array instead of throwing, so callers see it the
                // same as an empty file.
                return new byte[0];
            }

            System.IO.FileInfo fi = new System.IO.FileInfo(path);
            Byte[] buff = new Byte[fi.Length];

            using System.IO.FileStream fs = fi.OpenRead();
            fs.Read(buff, 0, Convert.ToInt32(fs.Length));
            fs.Close();

            return buff;
        }

        /// 字节数组 to file 
        public static void Bytes2File(Byte[] buff, string savepath)
        {
            if (System.IO.File.Exists(savepath))
            {
                // Deleting first lets FileMode.CreateNew succeed, because that mode throws when
                // the file already exists.
                System.IO.File.Delete(savepath);
            }

            using System.IO.FileStream fs = new System.IO.FileStream(savepath, System.IO.FileMode.CreateNew);
            using System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
            bw.Write(buff, 0, buff.Length);
            bw.Close();
            fs.Close();
        }
    }
}
