/*
 * Business logic for Tb_e_Info records that passes each call to one shared Tb_e_InfoDataAccess
 * instance and, for writes, logs the operation through Tb_e_InfoLog once the data-access call
 * returns. Removing a list runs every single-record removal inside one TransactionScope, so the
 * removals commit together. Paging takes two calls on the same instance, in order: GetPagedList
 * stores the total row count in an instance field, and GetRowCount returns that field afterwards.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;
using System.Transactions;
namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
			/// <summary>
			/// Tb_e_InfoBusiness  业务逻辑
			/// </summary>
			public class Tb_e_InfoLogic
			{
				#region Private Member Variables

				/// <summary>
				/// Filled through the out parameter of GetPagedList and read by GetRowCount; it
				/// stays 0 until GetPagedList has run on this instance.
				/// </summary>
				private int totalRecords;

				#endregion Private Member Variables

				#region Private  Data Access Layer Instance

				/// <summary>
				/// Static, so every Tb_e_InfoLogic instance shares this one data-access object.
				/// </summary>
				private static readonly Tb_e_InfoDataAccess tb_e_InfoDal = new Tb_e_InfoDataAccess();

				#endregion Private Data  Access Layer Instance

				#region Add Methods
				/// <summary>
				/// 保存Tb_e_Info记录
				/// </summary>
				/// <param name="tb_e_Info">Tb_e_Info实体类资料</param>
				/// <returns>更新记录数量</returns>
				public void Add(Tb_e_Info tb_e_Info)
				{

					tb_e_InfoDal.Add(tb_e_Info);

					// The log entry is written only after the data layer returns; if Add throws,
					// nothing is logged.
					Tb_e_InfoLog.WriteLog(tb_e_Info, BaseOperationEnum.Add);
				}



                /// <summary>
                /// 保存Tb_e_Info记录
                /// </summary>
                /// <param name="tb_e_Info">Tb_e_Info实体类资料</param>
                /// <returns>更新记录数量</returns>
                public void Add(Tb_e_Info tb_e_Info,int iCourseID)
                {

                    // The course id goes only to the data layer; the log entry matches the
                    // one-argument Add and does not record iCourseID.
                    tb_e_InfoDal.Add(tb_e_Info, iCourseID);

                    Tb_e_InfoLog.WriteLog(tb_e_Info, BaseOperationEnum.Add);
                }
				#endregion Add Methods

				#region Remove Methods

				public void Remove(int articleID)
				{
					tb_e_InfoDal.Remove( articleID);

                    // Removal is logged by id alone, because no entity is loaded here.
                    Tb_e_InfoLog.WriteLog(articleID, BaseOperationEnum.Remove);
				}

				/// <summary>
				/// 删除Tb_e_Info记录
				/// </summary>
				/// <param name="tb_e_Info">Tb_e_Info实体类资料</param>
				/// <returns>删除记录数量</returns>
				public void Remove(Tb_e_Info tb_e_Info)
				{
					// Sends the entity through the id-based Remove, so deletion and logging follow
					// a single path; a null entity throws NullReferenceException here.
					Remove(tb_e_Info.ArticleID);
				}


				/// <summary>
				/// 删除Tb_e_Info记录
				/// </summary>
				/// <param name="tb_e_Info">Tb_e_Info实体类资料</param> <returns>删除记录数量</returns>
				public void Remove(List<Tb_e_Info> tb_e_Infos)
				{
					// If any Remove throws, Complete is never reached and disposing the scope
					// rolls back the work enlisted so far.
					using (TransactionScope s = new TransactionScope())
					{
						foreach (Tb_e_Info tb_e_Info in tb_e_Infos)
						{
							Remove(tb_e_Info);
						}
						
						// Reached only after every item is removed; an empty list completes a
						// transaction that did nothing.
						s.Complete();
					}
				}
				#endregion Remove Methods

				#region Save Method
				/// <summary>
				/// 向数据库保存Tb_e_Info记录,依据有无ID判断，不存在则添加,已存在则更新
				/// </summary>
				/// <param name="tb_e_Info">Tb_e_Info实体类资料</param>
				/// <returns>实体类实例</returns>
				public void Save(Tb_e_Info tb_e_Info)
				{
				    // Whether this inserts or updates is left to the data layer; this method only
				    // adds the Save log entry.
				    tb_e_InfoDal.Save(tb_e_Info);

					Tb_e_InfoLog.WriteLog(tb_e_Info, BaseOperationEnum.Save);
				}
				#endregion Save Methods

				#region GetById

				/// <summary>
				/// 依据Id获得Tb_e_Info
				/// </summary>
				/// <param name="articleID">Tb_e_Info的ArticleID</param>
				/// <returns>指定Tb_e_InfoID的记录</returns>
				public Tb_e_Info GetById(int articleID)
				{
					Tb_e_Info tb_e_Info = tb_e_InfoDal.GetById(articleID);

					// A null from the data layer becomes Tb_e_InfoNotFoundException, so callers
					// never receive null from GetById.
					if (tb_e_Info == null)
					{
						throw new Tb_e_InfoNotFoundException(articleID);
					}
					return tb_e_Info;
				}
				#endregion GetById

				#region GetAll
				/// <summary>
				///取得所有Tb_e_Info记录
				/// </summary>
				/// <param name="">获取默认排序：按照CreateTime创建日期Desc排序</param>
				/// <returns>Tb_e_Info实体类型列表，如果不存在记录则返回一个空列表</returns>
				public List<Tb_e_Info> GetAll()
				{
					return tb_e_InfoDal.GetAll();
				}
				#endregion

				#region GetPagedList

				/// <summary>
				///   按照给定的条件和排序规则取得第startRowIndex行开始的maximumRows行记录的Tb_e_Info的列表对象
				/// </summary>
				/// <param name="startRowIndex">开始记录的行索引</param>
				/// <param name="maximumRows">最大返回行数，默认值10000</param>
				/// <param name="sortExpression">排序表达式，默认按照Code和SortCode排序，
				///sortExpression支持多字段排序，如“CreateTime NumberSortCode ASC, Name DESC,SortCode ASC” 是有效的</param>
				/// <param name="criteria">查询条件对象</param>
				/// <returns>Tb_e_Info表查询结果集对象</returns>
				public List<Tb_e_Info> GetPagedList(int startRowIndex,
					int maximumRows,
					string sortExpression,
					string criteria)
				{
					// The out argument writes straight into the totalRecords field, which
					// GetRowCount then reads.
					return tb_e_InfoDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
				}
				#endregion

				#region GetPagedList Count
				/// <summary>
				///返回Select方法执行后返回的总行数
				/// </summary>
				/// <returns>Select方法返回的总行数</returns>
				public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
				{
					// The parameters are ignored; the value is the count from the most recent
					// GetPagedList on this instance, or 0 if none has run.
					return totalRecords;
				}
				#endregion

			}
}
