/*
 * Business layer for comment records, backed by one static data-access instance shared by every
 * instance of the class. Add, Remove and Save each call the data layer first and then write a log
 * entry through Tb_e_CommentsLog. GetById turns a missing record into
 * Tb_e_CommentsNotFoundException. Paging takes two calls: GetPagedList stores the total count in
 * an instance field, and GetRowCount returns that field. GetRowCount therefore has to be called
 * after GetPagedList on the same object.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;

using System.Transactions;
namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
	/// <summary>
	/// Business logic class for entity Tb_e_Comments
	/// </summary> 
	public class Tb_e_CommentsLogic
    {
	    /// <summary>
	    /// This is static, so every Tb_e_CommentsLogic object uses the same data-access instance.
	    /// </summary>
	    private static readonly Tb_e_CommentsDataAccess tb_e_CommentsDal = new Tb_e_CommentsDataAccess();

        ///<summary>

        /// Add Tb_e_CommentsLogic

        /// </summary>

        public void Add(Tb_e_Comments tb_e_Comments)
        {
            tb_e_CommentsDal.Add(tb_e_Comments);
		    // The log is written only after the data call returns, so an Add that throws leaves no
		    // log entry.
		    Tb_e_CommentsLog.WriteLog(tb_e_Comments, BaseOperationEnum.Add);
        }



        ///<summary>
        ///Remove Tb_e_Comments By Comment ID 
        ///</summary>

        public void Remove(int commentID)
        {
            tb_e_CommentsDal.Remove(commentID);
		    // Both Remove overloads and the list Remove end here, so each removed ID gets its own
		    // log entry.
		    Tb_e_CommentsLog.WriteLog(commentID, BaseOperationEnum.Remove);
        }

        ///<summary>
        ///Remove Tb_e_Comments By Comment ID 
        ///</summary>

        public void Remove(Tb_e_Comments tb_e_Comments)
        {
            Remove(tb_e_Comments.CommentID);
		  
        }

        ///<summary>
        ///Remove Tb_e_Comments By Comment ID List
        ///</summary>

        public void Remove(List<Tb_e_Comments> tb_e_Commentss)
        {
            // Every per-item Remove runs inside one ambient scope. If any item throws, Complete is
            // skipped and the scope is disposed without committing.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Tb_e_Comments entity in tb_e_Commentss)
                {
                    this.Remove(entity);
                }
                scope.Complete();
            }
        }


        ///<summary>
        ///Save Tb_e_Comments
        ///</summary> 
        public void Save(Tb_e_Comments tb_e_Comments)
        {
            tb_e_CommentsDal.Save(tb_e_Comments);
		  	Tb_e_CommentsLog.WriteLog(tb_e_Comments, BaseOperationEnum.Save);
        }


        /// <summary>
        /// Get Tb_e_Comments By Id
        /// </summary>
        ///<returns>Response Tb_e_Comments</returns>		
        public Tb_e_Comments GetById(int commentID)
        {
               Tb_e_Comments tb_e_Comments = tb_e_CommentsDal.GetById(commentID);
		       if (tb_e_Comments == null)
			   {
				  throw new Tb_e_CommentsNotFoundException(commentID);
			   }
			   
			   return tb_e_Comments;
        }

		/// <summary>
        /// GetAll Tb_e_Comments
        /// </summary>
		public List<Tb_e_Comments> GetAll()
        {

            return tb_e_CommentsDal.GetAll();
        }

		/// <summary>
        /// Get Paging Tb_e_Comments
        /// </summary>
		
		private int totalRecords;
		
		/// <summary>
		/// The out parameter writes the total match count into the instance field, so GetRowCount
		/// can report it later.
		/// </summary>
		public List<Tb_e_Comments> GetPagedList(int startRowIndex,int maximumRows,string sortExpression,string criteria)
		{
		    return tb_e_CommentsDal.GetPagedList(startRowIndex,maximumRows,sortExpression,criteria,out totalRecords);
		}

		/// <summary>
		/// All four parameters are ignored. The method returns the count from the last GetPagedList
		/// call on this object, or 0 if none has run yet.
		/// </summary>
		public int GetRowCount (int startRowIndex,int maximumRows,string sortExpression,string criteria)
		{
		     return totalRecords;
		}


	}
}
