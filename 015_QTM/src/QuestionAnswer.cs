/*
 * Holds one student's response to a question and turns it into an IMS item result. The abstract
 * base keeps the fields every response kind shares, plus two static tables that map the local
 * response status onto IMS completion and session states. Its virtual conversions return an empty
 * string or null unless a subclass overrides them. JudgementAnswer overrides both: it builds an
 * item session from the shared fields and its own response text, and its XML form is that result
 * serialized.
 */
using System;
using IMS;

namespace QTM
{
	/// <summary>
	/// 问题应答的基类。
	/// </summary>
	public abstract class QuestionAnswer
	{
		#region 成员变量
		private string			_id;
		private DateTime		_submitTime;
		/// <summary>
		/// JudgementAnswer derives both its IMS completion status and its session status from this
		/// single value.
		/// </summary>
		private QuestionAnswerStatus _status;
		private int				_numAttempts;
		private float			_score;
		#endregion

		#region 属性
		/// <summary>
		/// 标识，唯一标识这个应答（不是问题的ID）。
		/// </summary>
		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// 提交应答的时间。
		/// </summary>
		public DateTime SubmitTime
		{
			get { return _submitTime; }
			set { _submitTime = value; }
		}

		/// <summary>
		/// 答案状态。
		/// </summary>
		public QuestionAnswerStatus Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// 尝试次数。
		/// </summary>
		public int NumAttempts
		{
			get { return _numAttempts; }
			set { _numAttempts = value; }
		}

		/// <summary>
		/// 分数。
		/// </summary>
		public float Score
		{
			get { return _score; }
			set { _score = value; }
		}
		#endregion

		#region 方法
		/// <summary>
		/// 转化为IMS规范XML。
		/// </summary>
		/// <returns>IMS规范XML。</returns>
		public virtual string ToIMSXML()
		{
			return "";
		}

		/// <summary>
		/// 转换为IMS结果。
		/// </summary>
		public virtual ItemResult ToIMSItemResult()
		{
			return null;
		}

		/// <summary>
		/// 得到项目的完成度数据。
		/// </summary>
		/// <param name="questionAnswerStatus">问题应答状态。</param>
		/// <returns>完成度数据。</returns>
		public static CompletionStatus GetIMSCompletionStatus(QuestionAnswerStatus questionAnswerStatus)
		{
			// The submitted, marking and teacher-submitted states all count as completed, Initial
			// becomes not attempted, and any value outside the listed cases falls back to Unknown.
			switch (questionAnswerStatus)
			{
				case QuestionAnswerStatus.Unknown:
					return CompletionStatus.Unknown;
				case QuestionAnswerStatus.Initial:
					return CompletionStatus.Not_Attempted;
				case QuestionAnswerStatus.StudentResponding:
					return CompletionStatus.Incomplete;
				case QuestionAnswerStatus.StudentSubmited:
					return CompletionStatus.Completed;
				case QuestionAnswerStatus.TeacherMarking:
					return CompletionStatus.Completed;
				case QuestionAnswerStatus.TeacherSubmeted:
					return CompletionStatus.Completed;
				default:
					return CompletionStatus.Unknown;
			}
		}

		/// <summary>
		/// 得到项目的会话状态数据。
		/// </summary>
		/// <param name="questionAnswerStatus">问题应答状态。</param>
		/// <returns>会话状态数据。</returns>
		public static SessionStatus GetIMSSessionStatus(QuestionAnswerStatus questionAnswerStatus)
		{
			// Unlike the completion table, Initial maps to an Unknown session and
			// StudentResponding to Initial. The submitted and marking states map to Final,
			// TeacherSubmeted maps to PendingFinal, and unlisted values give Unknown.
			switch (questionAnswerStatus)
			{
				case QuestionAnswerStatus.Unknown:
					return SessionStatus.Unknown;
				case QuestionAnswerStatus.Initial:
					return SessionStatus.Unknown;
				case QuestionAnswerStatus.StudentResponding:
					return SessionStatus.Initial;
				case QuestionAnswerStatus.StudentSubmited:
					return SessionStatus.Final;
				case QuestionAnswerStatus.TeacherMarking:
					return SessionStatus.Final;
				case QuestionAnswerStatus.TeacherSubmeted:
					return SessionStatus.PendingFinal;
				default:
					return SessionStatus.Unknown;
			}
		}
		#endregion
	}

	/// <summary>
	/// 是非题应答类。
	/// </summary>
	public class JudgementAnswer : QuestionAnswer
	{
		private string _value;

		/// <summary>
		/// 学生应答。
		/// </summary>
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// 转换为IMS结果。
		/// </summary>
		public override ItemResult ToIMSItemResult()
		{
			// SubmitTime goes both to the constructor and to DateStamp, so the date stamp equals
			// the submission time.
			ItemResult itemResult = new ItemResult(ID, SubmitTime);
			itemResult.DateStamp = SubmitTime;
			ItemSession itemSession = new ItemSession();
			itemSession.NumAttempts = NumAttempts;
			itemSession.CompletionStatus = GetIMSCompletionStatus(Status);
			itemSession.SessionStatus = GetIMSSessionStatus(Status);
			// The student's text is stored as the single value of the variable named Response.
			ResponseVariable rVariable = new ResponseVariable();
			rVariable.Identifier = "Response";
			rVariable.Value.Add(new Value(_value));
			itemSession.ItemVariable.Add(rVariable);
			// The outcome variable is also named Response. Its score text comes from
			// float.ToString under the current culture, so 2.5 can appear as 2,5 in some locales.
			OutcomeVariable outVariable = new OutcomeVariable("Response");
			outVariable.Value.Add(new Value(Score.ToString()));
			itemSession.ItemVariable.Add(outVariable);
			itemResult.ItemSession = itemSession;
			return itemResult;
		}

		/// <summary>
		/// 转化为IMS规范XML。
		/// </summary>
		/// <returns>IMS规范XML。</returns>
		public override string ToIMSXML()
		{
			return ToIMSItemResult().ToXML();
		}
	}
}
