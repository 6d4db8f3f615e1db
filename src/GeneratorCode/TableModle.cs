/*
 * Holds the description of one table as plain get/set data, split into a fixed list and a vary
 * list of Model entries, each entry marking a field by an inclusive StartIndex..EndIndex range and
 * a DataType. Utility.GetDecodeMethodName reads a Model's DataType, StartIndex and EndIndex to
 * build the text of a decode call, so those three values decide the generated code. No property
 * checks its input; consistency between lengths, indexes and lists is left to whoever fills these
 * objects.
 */
using System.Collections.Generic;

namespace GeneratorCode
{
    public class TableModle
    {
        private string cname;
        private string name;
        private string description;
        private string dataClass;
        private string classType;
        private int fixedLength;
        private int varyLength;
        private string cvaryName;
        private string varyClassName;
        /// <summary>
        /// Backs FixedModels, which the constructor sets to an empty list, so reading it on a new
        /// object gives an empty list rather than null.
        /// </summary>
        private List<Model> fixedModel;
        /// <summary>
        /// Backs VaryModels, which the constructor does not set, so it stays null until assigned
        /// and callers must check before iterating.
        /// </summary>
        private List<Model> varyModel;
        /// <summary>
        /// Kept as a string, unlike the int FixedLength and VaryLength; nothing here parses or
        /// checks it.
        /// </summary>
        private string varyNumber;

        public string CName
        {
            get { return cname; }
            set { cname = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string DataClass
        {
            get { return dataClass; }
            set { dataClass = value; }
        }
        public string ClassType
        {
            get { return classType; }
            set { classType = value; }
        }
        public int FixedLength
        {
            get { return fixedLength; }
            set { fixedLength = value; }
        }
        public int VaryLength
        {
            get { return varyLength; }
            set { varyLength = value; }
        }
        public string CVaryName
        {
            get { return cvaryName; }
            set { cvaryName = value; }
        }
        public string VaryClassName
        {
            get { return varyClassName; }
            set { varyClassName = value; }
        }
        public List<Model> FixedModels
        {
            get {
                return fixedModel;
            }
            set { fixedModel = value; }
        }
        public List<Model> VaryModels
        {
            get { return varyModel; }
            set { varyModel = value; }
        }
        public string VaryNumber
        {
            get { return varyNumber; }
            set { varyNumber = value; }
        }

        /// <summary>
        /// Only FixedModels is created here; every other field keeps its default, null for strings
        /// and 0 for ints.
        /// </summary>
        public TableModle() { FixedModels = new List<Model>(); }
    }

    public class Model
    {
        private string dataClass;
        private int dataLength;
        private string cname;
        private string description;
        private string name;
        /// <summary>
        /// Matched case-insensitively by GetDecodeMethodName against a fixed set of type names; any
        /// other value yields an empty call string, and null throws there.
        /// </summary>
        private string dataType;
        private int totalLength;
        /// <summary>
        /// Both ends are inclusive: GetDecodeMethodName uses EndIndex - StartIndex + 1, so
        /// StartIndex 4 and EndIndex 7 give a length of 4; no check stops EndIndex from being below
        /// StartIndex.
        /// </summary>
        private int startIndex;
        private int endIndex;
        /// <summary>
        /// A string rather than a bool, and nothing in this code reads or parses it.
        /// </summary>
        private string isHaveContentLen;
        private string childType;
        private string baseType;

        public string DataClass
        {
            get { return dataClass; }
            set { dataClass = value; }
        }
        public int DataLength
        {
            get { return dataLength; }
            set { dataLength = value; }
        }
        public string CName
        {
            get { return cname; }
            set { cname = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        public int TotalLength
        {
            get { return totalLength; }
            set { totalLength = value; }
        }
        public int StartIndex
        {
            get { return startIndex; }
            set { startIndex = value; }
        }
        public int EndIndex
        {
            get { return endIndex; }
            set { endIndex = value; }
        }

        public string IsHaveContentLen
        {
            get { return isHaveContentLen; }
            set { isHaveContentLen = value; }
        }

        public string ChildType
        {
            get { return childType; }
            set { childType = value; }
        }

        public string BaseType
        {
            get { return baseType; }
            set { baseType = value; }
        }

        /// <summary>
        /// Leaves all fields at their defaults, so DataType is null until set.
        /// </summary>
        public Model() { }
    }
}
