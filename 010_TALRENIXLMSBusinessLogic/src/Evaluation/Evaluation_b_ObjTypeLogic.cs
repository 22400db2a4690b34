/*
 * Manages evaluation object types keyed by a string code. Adds, saves, lookups and paged queries
 * pass to one shared data-access object without logging. Removing a list runs every removal inside
 * one ambient transaction, and GetById turns a missing record into a not-found exception.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;


using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions;
using TALRENIX.LMS.BusinessLogic.Logging;


namespace TALRENIX.LMS.BusinessLogic.Evaluation
{
    public class Evaluation_b_ObjTypeLogic
    {
         private static readonly Evaluation_b_ObjTypeDataAccess evaluation_b_ObjTypeDal = new Evaluation_b_ObjTypeDataAccess();

        public void Add(Evaluation_b_ObjType evaluation_b_ObjType)
        {
            evaluation_b_ObjTypeDal.Add(evaluation_b_ObjType);
          
        }
         public void Remove(string objTypeCode)
        {
            evaluation_b_ObjTypeDal.Remove(objTypeCode);

        }

         /// <summary>
         /// Reads ObjTypeCode, so a null entity throws NullReferenceException.
         /// </summary>
         public void Remove(Evaluation_b_ObjType evaluation_b_ObjType)
         {
             Remove(evaluation_b_ObjType.ObjTypeCode);
         }

         public void Remove(List<Evaluation_b_ObjType> evaluation_b_ObjTypes)
        {
            // Data-access work that enlists in the ambient transaction commits only if every
            // removal succeeds. An exception skips Complete, and disposing the scope then rolls
            // the whole batch back. An empty list completes with no work.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                foreach (Evaluation_b_ObjType evaluation_b_ObjType in evaluation_b_ObjTypes)
                {
                    Remove(evaluation_b_ObjType);
                }
                transactionScope.Complete();
            }
        }

         public void Save(Evaluation_b_ObjType evaluation_b_ObjType)
        {
            evaluation_b_ObjTypeDal.Save(evaluation_b_ObjType);
            
        }

        public Evaluation_b_ObjType GetById(string objTypeCode )
        {
             Evaluation_b_ObjType evaluation_b_ObjType = evaluation_b_ObjTypeDal.GetById(objTypeCode);
            if (evaluation_b_ObjType == null)
            {
                // Null from the data layer becomes Evaluation_b_ObjTypeNotFoundException with the
                // requested code.
                throw new Evaluation_b_ObjTypeNotFoundException(objTypeCode);
            }
            return evaluation_b_ObjType;
        }

        public List<Evaluation_b_ObjType> GetAll()
        {
            return evaluation_b_ObjTypeDal.GetAll();
        }


        public List<Evaluation_b_ObjType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            return evaluation_b_ObjTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }


    }
}
