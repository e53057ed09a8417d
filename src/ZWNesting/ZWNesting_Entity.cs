/*
 * Reads and writes per-object nesting parameters, a copy count and a rotation flag, kept as XData
 * under the application name ZWNesting. SaveParameters writes a fixed name/value sequence through
 * XData.Save. Copies and Rotable fetch that XData through XData.Get and return the item that
 * follows the matching name. Without that XData or name, they default to 1 copy and rotatable.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using Library;

namespace ZWNesting
{
    public class ZWNesting_Entity
    {
        /// <summary>
        /// _LABEL serves both as the registered application name and as the filter used in
        /// XData.Get.
        /// </summary>
        static string _LABEL = "ZWNesting";
        static string _COUNT = "Count";
        static string _ROTABLE = "Rotable";

        public ZWNesting_Entity(ObjectId id)
        {
            _id = id;
        }

        internal static void SaveParameters(ObjectId id, int copies, bool allowcheck)
        {
            // The layout is the 1001 application-name item, then "Count" followed by copies, then
            // "Rotable" followed by 1 or 0, each value as a 16-bit integer. Copies() and
            // Rotable() rely on each value directly following its name.
            ResultBuffer rb = new ResultBuffer(
                  new TypedValue((int)DxfCode.ExtendedDataRegAppName, _LABEL)
                  , new TypedValue((int)DxfCode.XDataAsciiString, _COUNT)
                  , new TypedValue((int)DxfCode.XDataInteger16, copies)

                  , new TypedValue((int)DxfCode.XDataAsciiString, _ROTABLE)
                  , new TypedValue((int)DxfCode.XDataInteger16, allowcheck ? 1 : 0)
                  );


            XData.Save(id, rb, _LABEL);
        }



        internal int Copies()
        {
            // 1 is what an object without nesting XData reports.
            int val = 1;

            ResultBuffer xdata = XData.Get(_id, _LABEL);
            if (null == xdata)
            {
                return val;
            }

            bool foundappropriatesequanceofnames = false;

            ResultBufferEnumerator rbe = xdata.GetEnumerator();

            while (rbe.MoveNext())
            {
                TypedValue tv = rbe.Current;

                object ival = tv.Value;

                // Example: for the stored items ZWNesting, Count, 3, Rotable, 1, the loop passes
                // Count and then returns 3. A value that is not a number makes short.Parse throw.
                if (foundappropriatesequanceofnames)
                {
                    val = short.Parse(ival.ToString());
                    return val;
                }
                else
                {
                    if (tv.Value.ToString() == _COUNT)
                    {
                        foundappropriatesequanceofnames = true;
                    }
                }

            }

            return val;
        }

        internal bool Rotable()
        {
            bool val = true;

            ResultBuffer xdata = XData.Get(_id, _LABEL);
            if (null == xdata)
            {
                return true;
            }

            bool foundappropriatesequanceofnames = false;

            ResultBufferEnumerator rbe = xdata.GetEnumerator();

            while (rbe.MoveNext())
            {
                TypedValue tv = rbe.Current;

                object ival = tv.Value;

                // Any nonzero value, not only 1, reads as rotatable.
                if (foundappropriatesequanceofnames)
                {
                    if (short.Parse(ival.ToString()) == 0)
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    if (ival.ToString() == _ROTABLE)
                    {
                        foundappropriatesequanceofnames = true;
                    }
                }

            }

            return val;
        }

        ObjectId _id;
    }
}
