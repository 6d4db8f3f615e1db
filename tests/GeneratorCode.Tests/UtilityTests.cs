/*
 * Pins down, through xUnit assertions, the exact text of the generated decode calls and the name
 * helpers. Fixed fields, repeating fields, name cleaning, Pascal-casing, singular forms and plural
 * forms are each tested separately.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace GeneratorCode
{
    public class UtilityTests
    {
        /// <summary>
        /// Type matching ignores case. Length is EndIndex minus StartIndex plus one, so 4 to 7
        /// gives 4. Byte and DateTime take only the offset, byte[] takes four arguments, and an
        /// unmatched type such as bool yields an empty string.
        /// </summary>
        [Theory]
        [InlineData("int", "GetInt32(data, 4, 4)")]
        [InlineData("Short", "GetInt16(data, 4, 4)")]
        [InlineData("byte", "GetByte(data, 4)")]
        [InlineData("byte[]", "GetByteArray(data, 4, 4, 4)")]
        [InlineData("FLOAT", "GetSingleData(data, 4, 4)")]
        [InlineData("uint", "GetUInt32(data, 4, 4)")]
        [InlineData("DateTime", "GetDateTime(data, 4)")]
        [InlineData("string", "GetString(data, 4, 4)")]
        [InlineData("double", "GetDouble(data, 4, 4)")]
        [InlineData("bool", "")]
        public void FixedFieldGetsDecodeCallAtItsOffset(string dataType, string expected)
        {
            // No Name is set, because the generated call depends only on the type and the indexes.
            Model model = new Model { DataType = dataType, StartIndex = 4, EndIndex = 7 };
            Assert.Equal(expected, Utility.GetDecodeMethodName(model));
        }

        [Fact]
        public void VaryFieldGetsOffsetFromCurrentNumber()
        {
            Model model = new Model { DataType = "int", StartIndex = 4, EndIndex = 7 };
            // The fixed length 12 does not appear in the result. Only StartIndex is added to
            // currentNumber, with a space before the comma.
            Assert.Equal("GetInt32(data, currentNumber + 4 , 4)", Utility.GetDecodeMethodName(model, 12));
        }

        [Fact]
        public void TableFieldsAreDecodedFieldByField()
        {
            TableModle table = new TableModle();
            table.FixedModels.Add(new Model { DataType = "int", StartIndex = 0, EndIndex = 3 });
            table.FixedModels.Add(new Model { DataType = "string", StartIndex = 4, EndIndex = 13 });
            table.VaryModels = new List<Model> { new Model { DataType = "short", StartIndex = 2, EndIndex = 3 } };

            // Fixed calls come first and repeating calls after, so the expected array order
            // matches the order in which the fields were added.
            List<string> calls = table.FixedModels.Select(m => Utility.GetDecodeMethodName(m))
                .Concat(table.VaryModels.Select(m => Utility.GetDecodeMethodName(m, 14))).ToList();

            Assert.Equal(new[] { "GetInt32(data, 0, 4)", "GetString(data, 4, 10)", "GetInt16(data, currentNumber + 2 , 2)" }, calls);
        }

        [Fact]
        public void NamesAreCleanedAndPascalCased()
        {
            // Spaces, underscores, hyphens and dots are removed, while the letter case of the
            // remaining characters is kept.
            Assert.Equal("dataTablev2", Utility.CleanName("data _Table-v.2"));
            // Only the first letter is raised, and the second word stays lowercase once the space
            // is dropped.
            Assert.Equal("Datatable", Utility.PascalCase("data table"));
        }

        [Theory]
        [InlineData("Categories", "Category")]
        [InlineData("Days", "Day")]
        [InlineData("Boxes", "Box")]
        [InlineData("Tables", "Table")]
        [InlineData("Status", "Status")]
        public void MakeSingleFollowsItsRules(string name, string expected)
        {
            // Rules traced: "ies" becomes "y", "es" after x is dropped, and a plain "s" is
            // dropped. "Status" stays unchanged.
            Assert.Equal(expected, Utility.MakeSingle(name));
        }

        [Theory]
        [InlineData("Category", "Categories")]
        [InlineData("Day", "Days")]
        [InlineData("Box", "Boxes")]
        [InlineData("Table", "Tables")]
        public void MakePluralFollowsItsRules(string name, string expected)
        {
            Assert.Equal(expected, Utility.MakePlural(name));
        }
    }
}
