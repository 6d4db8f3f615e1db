/*
 * Builds a sample table description with three fixed-offset fields and two repeating fields, then
 * prints the class and list names derived from the table name and one generated decode expression
 * per field. Fixed fields are decoded at their own offsets. Repeating fields are decoded relative
 * to a running position.
 */
using System;
using System.Collections.Generic;

namespace GeneratorCode
{
    public class Program
    {
        public static void Main()
        {
            // FixedLength 12 equals the combined width of the three fixed fields (bytes 0 to 11),
            // so the repeating fields start right after them.
            TableModle table = new TableModle { Name = "batteries", FixedLength = 12 };
            table.FixedModels.Add(new Model { Name = "Id", DataType = "int", StartIndex = 0, EndIndex = 3 });
            table.FixedModels.Add(new Model { Name = "Voltage", DataType = "float", StartIndex = 4, EndIndex = 7 });
            table.FixedModels.Add(new Model { Name = "Time", DataType = "datetime", StartIndex = 8, EndIndex = 11 });
            // These indexes count from the start of one repeating group, not from the start of the
            // record.
            table.VaryModels = new List<Model>
            {
                new Model { Name = "CellNo", DataType = "byte", StartIndex = 0, EndIndex = 0 },
                new Model { Name = "CellVoltage", DataType = "short", StartIndex = 1, EndIndex = 2 }
            };

            // The name is made singular before being Pascal-cased, so "batteries" becomes the
            // class name and MakePlural then turns it back into the list name.
            string className = Utility.PascalCase(Utility.MakeSingle(table.Name));
            Console.WriteLine("Class: " + className);
            Console.WriteLine("List: " + Utility.MakePlural(className));
            foreach (Model model in table.FixedModels)
            {
                Console.WriteLine(model.Name + " = " + Utility.GetDecodeMethodName(model) + ";");
            }
            foreach (Model model in table.VaryModels)
            {
                // Passing the fixed length selects the relative form, so CellVoltage prints as
                // "GetInt16(data, currentNumber + 1 , 2)".
                Console.WriteLine(model.Name + " = " + Utility.GetDecodeMethodName(model, table.FixedLength) + ";");
            }
        }
    }
}
