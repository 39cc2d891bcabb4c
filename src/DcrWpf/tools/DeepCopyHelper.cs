/*
 * Creates a new TOut and copies into it every readable, non-indexed TIn property whose name
 * matches a writable TOut property.
 */
using System.Reflection;

namespace DcrWpf.tools
{
    /// <summary>
    /// 生成 TOut 的新对象, 复制 TIn 中同名的属性值 (编辑窗口保存修改前的数据)
    /// </summary>
    public static class DeepCopyHelper<TIn, TOut> where TOut : new()
    {
        public static TOut Trans(TIn tIn)
        {
            TOut tOut = new TOut();
            foreach (PropertyInfo target in typeof(TOut).GetProperties())
            {
                // TOut properties with no same-named TIn property keep the values set by TOut's
                // constructor.
                PropertyInfo source = typeof(TIn).GetProperty(target.Name);
                // The index check skips indexers, whose GetValue would need index arguments.
                if (source != null && source.CanRead && target.CanWrite && source.GetIndexParameters().Length == 0)
                {
                    target.SetValue(tOut, source.GetValue(tIn));
                }
            }
            return tOut;
        }
    }
}
