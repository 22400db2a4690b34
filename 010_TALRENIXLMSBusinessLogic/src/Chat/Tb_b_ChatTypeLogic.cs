/*
 * Business logic for Tb_b_ChatType records keyed by a string chatTypeCode. Every call goes through
 * one static Tb_b_ChatTypeDataAccess, and Add, Save and Remove log through Tb_b_ChatTypeLog after
 * the data call succeeds. A list removal is wrapped in a TransactionScope, and paging needs
 * GetPagedList before GetRowCount on the same instance, because the count is kept in an instance
 * field between the two calls.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Chat.Exceptions;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Chat.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Chat;
using System.Transactions;
namespace TALRENIX.LMS.BusinessLogic.Chat
{
			/// <summary>
			/// Tb_b_ChatTypeBusiness  业务逻辑
			/// </summary>
			public class Tb_b_ChatTypeLogic
			{
				#region Private Member Variables

				/// <summary>
				/// Set only by GetPagedList's out argument; GetRowCount returns it, and it reads 0
				/// before any paged query on this instance.
				/// </summary>
				private int totalRecords;

				#endregion Private Member Variables

				#region Private  Data Access Layer Instance

				/// <summary>
				/// One static data-access object, shared by all instances of this class.
				/// </summary>
				private static readonly Tb_b_ChatTypeDataAccess tb_b_ChatTypeDal = new Tb_b_ChatTypeDataAccess();

				#endregion Private Data  Access Layer Instance

				#region Add Methods
				/// <summary>
				/// 保存Tb_b_ChatType记录
				/// </summary>
				/// <param name="tb_b_ChatType">Tb_b_ChatType实体类资料</param>
				/// <returns>更新记录数量</returns>
				public void Add(Tb_b_ChatType tb_b_ChatType)
				{

					tb_b_ChatTypeDal.Add(tb_b_ChatType);

					// Logged only when the data-layer Add returns without throwing.
					Tb_b_ChatTypeLog.WriteLog(tb_b_ChatType, BaseOperationEnum.Add);
				}

				#endregion Add Methods

				#region Remove Methods

				public void Remove(string chatTypeCode)
				{
					tb_b_ChatTypeDal.Remove( chatTypeCode);

                    // The log entry records the code string rather than an entity.
                    Tb_b_ChatTypeLog.WriteLog(chatTypeCode, BaseOperationEnum.Remove);
				}

				/// <summary>
				/// 删除Tb_b_ChatType记录
				/// </summary>
				/// <param name="tb_b_ChatType">Tb_b_ChatType实体类资料</param>
				/// <returns>删除记录数量</returns>
				public void Remove(Tb_b_ChatType tb_b_ChatType)
				{
					// Reuses the code-based Remove so each deletion is logged once; a null entity
					// throws NullReferenceException.
					Remove(tb_b_ChatType.ChatTypeCode);
				}


				/// <summary>
				/// 删除Tb_b_ChatType记录
				/// </summary>
				/// <param name="tb_b_ChatType">Tb_b_ChatType实体类资料</param> <returns>删除记录数量</returns>
				public void Remove(List<Tb_b_ChatType> tb_b_ChatTypes)
				{
					// An exception from any item skips Complete, and disposing the scope rolls
					// back the removals already enlisted.
					using (TransactionScope s = new TransactionScope())
					{
						foreach (Tb_b_ChatType tb_b_ChatType in tb_b_ChatTypes)
						{
							Remove(tb_b_ChatType);
						}
						
						// Runs only after the whole list is processed; an empty list commits
						// nothing.
						s.Complete();
					}
				}
				#endregion Remove Methods

				#region Save Method
				/// <summary>
				/// 向数据库保存Tb_b_ChatType记录,依据有无ID判断，不存在则添加,已存在则更新
				/// </summary>
				/// <param name="tb_b_ChatType">Tb_b_ChatType实体类资料</param>
				/// <returns>实体类实例</returns>
				public void Save(Tb_b_ChatType tb_b_ChatType)
				{
				    // The add-or-update choice happens in the data layer; this layer only logs a
				    // Save.
				    tb_b_ChatTypeDal.Save(tb_b_ChatType);

					Tb_b_ChatTypeLog.WriteLog(tb_b_ChatType, BaseOperationEnum.Save);
				}
				#endregion Save Methods

				#region GetById

				/// <summary>
				/// 依据Id获得Tb_b_ChatType
				/// </summary>
				/// <param name="chatTypeCode">Tb_b_ChatType的ChatTypeCode</param>
				/// <returns>指定Tb_b_ChatTypeID的记录</returns>
				public Tb_b_ChatType GetById(string chatTypeCode)
				{
					Tb_b_ChatType tb_b_ChatType = tb_b_ChatTypeDal.GetById(chatTypeCode);

					// A missing record raises Tb_b_ChatTypeNotFoundException carrying the code, so
					// callers never get null.
					if (tb_b_ChatType == null)
					{
						throw new Tb_b_ChatTypeNotFoundException(chatTypeCode);
					}
					return tb_b_ChatType;
				}
				#endregion GetById

				#region GetAll
				/// <summary>
				///取得所有Tb_b_ChatType记录
				/// </summary>
				/// <param name="">获取默认排序：按照CreateTime创建日期Desc排序</param>
				/// <returns>Tb_b_ChatType实体类型列表，如果不存在记录则返回一个空列表</returns>
				public List<Tb_b_ChatType> GetAll()
				{
					return tb_b_ChatTypeDal.GetAll();
				}
				#endregion


                public List<Tb_b_ChatType> GetAllValid()
                {
                    // Which records count as valid is decided by the data layer's GetAllValid.
                    return tb_b_ChatTypeDal.GetAllValid();
                }


                
				#region GetPagedList

				/// <summary>
				///   按照给定的条件和排序规则取得第startRowIndex行开始的maximumRows行记录的Tb_b_ChatType的列表对象
				/// </summary>
				/// <param name="startRowIndex">开始记录的行索引</param>
				/// <param name="maximumRows">最大返回行数，默认值10000</param>
				/// <param name="sortExpression">排序表达式，默认按照Code和SortCode排序，
				///sortExpression支持多字段排序，如“CreateTime NumberSortCode ASC, Name DESC,SortCode ASC” 是有效的</param>
				/// <param name="criteria">查询条件对象</param>
				/// <returns>Tb_b_ChatType表查询结果集对象</returns>
				public List<Tb_b_ChatType> GetPagedList(int startRowIndex,
					int maximumRows,
					string sortExpression,
					string criteria)
				{
					// The total count lands in the totalRecords field for the following
					// GetRowCount call.
					return tb_b_ChatTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
				}
				#endregion

				#region GetPagedList Count
				/// <summary>
				///返回Select方法执行后返回的总行数
				/// </summary>
				/// <returns>Select方法返回的总行数</returns>
				public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
				{
					// Ignores its arguments and returns the count from this instance's last
					// GetPagedList.
					return totalRecords;
				}
				#endregion

			}
}
