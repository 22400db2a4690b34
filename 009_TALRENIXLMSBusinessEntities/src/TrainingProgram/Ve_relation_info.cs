/*
 * Holds one record of eleven values: string code, type, study type, name, two content strings,
 * status and show type, an integer sort key, and an operator with an operate date. All are read
 * and written through plain properties with no checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.TrainingProgram
{
	/// <summary>
	/// Runtime serializers that honour this attribute copy the private fields below, so renaming
	/// them changes the serialized form.
	/// </summary>
	[System.SerializableAttribute()]
	public class Ve_relation_info
	{
		/// <summary>
		/// Default constructor

		/// </summary>
		public Ve_relation_info()
		{
		}
		/// <summary>
		/// Copies each argument straight into its field; nulls are stored as given.
		/// </summary>
		public Ve_relation_info(
			string code,
			string codeType,
			string studyType,
			string name,
			string content,
			string content2,
			int sort,
			string status,
			string showType,
			string soperator,
			System.DateTime operateDate)
		{
			this.codeField=code;
			this.codeTypeField=codeType;
			this.studyTypeField=studyType;
			this.nameField=name;
			this.contentField=content;
			this.content2Field=content2;
			this.sortField=sort;
			this.statusField=status;
			this.showTypeField=showType;
			// The parameter is named soperator because operator is a C# keyword.
			this.operatorField=soperator;
			this.operateDateField=operateDate;
		}

		#region Model
		 private string codeField;
		 private string codeTypeField;
		 private string studyTypeField;
		 private string nameField;
		 private string contentField;
		 private string content2Field;
		 /// <summary>
		 /// Stays zero when the default constructor is used.
		 /// </summary>
		 private int sortField;
		 private string statusField;
		 private string showTypeField;
		 private string operatorField;
		 /// <summary>
		 /// Stays DateTime.MinValue when the default constructor is used, since DateTime is a value
		 /// type.
		 /// </summary>
		 private System.DateTime operateDateField;
		public string Code
		{
			set{codeField=value;}
			get{return codeField;}
		}
		public string CodeType
		{
			set{codeTypeField=value;}
			get{return codeTypeField;}
		}
		public string StudyType
		{
			set{studyTypeField=value;}
			get{return studyTypeField;}
		}
		public string Name
		{
			set{nameField=value;}
			get{return nameField;}
		}
		public string Content
		{
			set{contentField=value;}
			get{return contentField;}
		}
		public string Content2
		{
			set{content2Field=value;}
			get{return content2Field;}
		}
		public int Sort
		{
			set{sortField=value;}
			get{return sortField;}
		}
		public string Status
		{
			set{statusField=value;}
			get{return statusField;}
		}
		public string ShowType
		{
			set{showTypeField=value;}
			get{return showTypeField;}
		}
		public string Operator
		{
			set{operatorField=value;}
			get{return operatorField;}
		}
		public System.DateTime OperateDate
		{
			set{operateDateField=value;}
			get{return operateDateField;}
		}
		#endregion Model

	}
}
