/*
 * Exercises the helper library: hex conversions, angles between points, string helpers, extension
 * methods that add and remove selection sets, and xdata saved per registered application on an
 * object of the stub drawing.
 */
using System;
using Library;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Xunit;

namespace ZWNesting.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void UIMath_ConvertsHexAndComputesAngles()
        {
            // 255 gives FF, padded with zeros to four digits. The reverse conversion takes
            // lowercase digits.
            Assert.Equal("00FF", UIMath.DecToHex(255, 4));
            Assert.Equal(255, UIMath.HexToDec("ff"));

            Vector3d x = new Vector3d(1, 0, 0);
            Point3d origin = new Point3d(0, 0, 0);
            // The angle from the origin to a point is measured from the x axis and must match to
            // 12 decimal places. (1,1) gives π/4, (0,1) gives π/2 and (0,-1) gives -π/2, so the
            // sign follows the side of the axis.
            Assert.Equal(Math.PI / 4, UIMath.ComputeAngle(origin, new Point3d(1, 1, 0), x, Matrix3d.Identity), 12);
            Assert.Equal(Math.PI / 2, UIMath.ComputeAngle(origin, new Point3d(0, 1, 0), x, Matrix3d.Identity), 12);
            Assert.Equal(-Math.PI / 2, UIMath.ComputeAngle(origin, new Point3d(0, -1, 0), x, Matrix3d.Identity), 12);
        }

        [Fact]
        public void UI_String_SplitsChecksAndReverses()
        {
            // Only whole three-character pieces come back, so the trailing g of "abcdefg" is
            // dropped.
            Assert.Equal(new[] { "abc", "def" }, UI_String.Split("abcdefg", 3));
            Assert.True("".IsEmpty());
            Assert.False("a".IsEmpty());
            Assert.Equal("cba", UI_String.Reverse("abc"));
        }

        [Fact]
        public void SelectionSetExtender_AddsInOrderAndRemovesShared()
        {
            // These ids are never added to the database. The stub's SelectionSet only holds ids,
            // so the set operations don't need objects behind them.
            ObjectId a = new ObjectId(101), b = new ObjectId(102), c = new ObjectId(103);
            SelectionSet ab = SelectionSet.FromObjectIds(new[] { a, b });
            SelectionSet bc = SelectionSet.FromObjectIds(new[] { b, c });

            // Add joins the two sets in order and keeps duplicates, so b appears twice.
            Assert.Equal(new[] { a, b, b, c }, ab.Add(bc));
            // Remove drops every id found in the other set. Removing an empty set leaves the ids
            // as they were.
            Assert.Equal(new[] { a }, ab.Remove(bc));
            Assert.Equal(new[] { a, b }, ab.Remove(SelectionSet.FromObjectIds(new ObjectId[0])));
        }

        [Fact]
        public void XData_SaveReplacesOnlyItsApplication()
        {
            ZwSoft.ZwCAD.ApplicationServices.Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            ObjectId id = db.Add(new DBObject());
            Assert.Null(XData.Get(id, "Other"));

            // Each buffer starts with a 1001 item that names the same application as the third
            // argument. The stub's XData setter groups the items under that name.
            XData.Save(id, new ResultBuffer(new TypedValue(1001, "Other"), new TypedValue(1000, "kept")), "Other");
            XData.Save(id, new ResultBuffer(new TypedValue(1001, "Mine"), new TypedValue(1000, "first")), "Mine");
            XData.Save(id, new ResultBuffer(new TypedValue(1001, "Mine"), new TypedValue(1000, "second")), "Mine");

            // Index 1 is used because index 0 is the 1001 name item.
            Assert.Equal("kept", XData.Get(id, "Other").AsArray()[1].Value);
            TypedValue[] mine = XData.Get(id, "Mine").AsArray();
            // Two items, not four: the second save replaced the first under Mine and left Other
            // alone.
            Assert.Equal(2, mine.Length);
            Assert.Equal("second", mine[1].Value);
            // Saving is expected to register the application name in the drawing's RegAppTable as
            // well.
            Assert.True(((RegAppTable)doc.TransactionManager.StartTransaction().GetObject(db.RegAppTableId, OpenMode.ForRead)).Has("Mine"));
        }
    }
}
