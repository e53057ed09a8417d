/*
 * Checks that an entity's nesting parameters, kept as xdata on an object of the stub drawing, read
 * back after each save, with one rotatable copy when nothing is stored. It also checks that the
 * entity command writes three rotatable copies to the id typed at its prompt, and writes nothing
 * when the answer is empty. All objects go into the stub's one active document, so they stay there
 * for the other tests.
 */
using System;
using System.IO;
using System.Reflection;
using ZwSoft.ZwCAD.DatabaseServices;
using Xunit;

namespace ZWNesting.Tests
{
    public class EntityTests
    {
        static Database Db
        {
            get { return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database; }
        }

        [Fact]
        public void Entity_DefaultsAndReadsBackSavedParameters()
        {
            ObjectId id = Db.Add(new DBObject());
            ZWNesting_Entity entity = new ZWNesting_Entity(id);
            // A new object has no xdata, so these are the defaults expected.
            Assert.Equal(1, entity.Copies());
            Assert.True(entity.Rotable());

            ZWNesting_Entity.SaveParameters(id, 7, false);
            Assert.Equal(7, entity.Copies());
            Assert.False(entity.Rotable());

            // A second save must replace the first values, not add to them.
            ZWNesting_Entity.SaveParameters(id, 2, true);
            Assert.Equal(2, entity.Copies());
            Assert.True(entity.Rotable());
        }

        /// <summary>
        /// The command's own steps after its licence check, with the answer typed at its prompt.
        /// </summary>
        static void RunEntityCommandSteps(string answer)
        {
            object cmd = new ZWNesting_Entity_cmd();
            TextReader input = Console.In;
            // The stub's GetEntity reads its answer with Console.ReadLine, so the answer is queued
            // as standard input. The finally block puts the old reader back, so later tests don't
            // read this one.
            Console.SetIn(new StringReader(answer + Environment.NewLine));
            try
            {
                // Both steps are private and are reached by reflection, in this order.
                typeof(ZWNesting_Entity_cmd).GetMethod("initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmd, null);
                typeof(ZWNesting_Entity_cmd).GetMethod("evaluate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmd, null);
            }
            finally
            {
                Console.SetIn(input);
            }
        }

        [Fact]
        public void EntityCommand_WritesThreeRotatableCopiesToThePickedObject()
        {
            ObjectId picked = Db.Add(new DBObject());
            // ObjectId.ToString gives the bare number, which GetEntity parses back into the same
            // id.
            RunEntityCommandSteps(picked.ToString());
            Assert.Equal(3, new ZWNesting_Entity(picked).Copies());
            Assert.True(new ZWNesting_Entity(picked).Rotable());

            ObjectId untouched = Db.Add(new DBObject());
            // In the stub, an empty answer cancels the prompt. The untouched object must then gain
            // no ZWNesting xdata.
            RunEntityCommandSteps("");
            Assert.Null(Library.XData.Get(untouched, "ZWNesting"));
        }
    }
}
