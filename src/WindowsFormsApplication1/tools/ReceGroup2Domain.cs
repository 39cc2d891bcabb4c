/*
 * Converts a receive-group struct's groupId byte array into a list of ReceGroup items and back.
 * Each item's fid records its array index.
 */
using System;
using System.Collections.Generic;
using WindowsFormsApplication1.domain;




namespace WindowsFormsApplication1.tools
{
    public class ReceGroup2Domain
    {
        public static List<DcrWpf.domain.ReceGroup> convert(domain.MyStrute.ReceGroup_Struct strute_Data)
        {
            List<DcrWpf.domain.ReceGroup> list = new List<DcrWpf.domain.ReceGroup>();
            // Makes one item per array entry, so entry i becomes an item with fid i.
            for (int i = 0; i < strute_Data.groupId.Length; i++)
            {
                var recegroup = new DcrWpf.domain.ReceGroup();
                recegroup.groupId = strute_Data.groupId[i];
                recegroup.fid = i;
                list.Add(recegroup);
                recegroup = null;


            }
            return list;

        }
        public static domain.MyStrute.ReceGroup_Struct convert1(List<DcrWpf.domain.ReceGroup> strute_Data)
        {
            domain.MyStrute.ReceGroup_Struct strutData = new domain.MyStrute.ReceGroup_Struct();
            // The struct is filled with exactly 8 ids. A shorter list leaves the remaining ids as
            // 0, and a list longer than 8 throws IndexOutOfRangeException at temp[i].
            byte[] temp = new byte[8];
            for (int i = 0; i < strute_Data.Count; i++)
            {
                temp[i] = strute_Data[i].groupId;

            }
            strutData.groupId = temp;
            // Nop padding is 8 zero bytes.
            strutData.Nop = new Byte[8];

            return strutData;
        }
    }
}
