/*
 * Reads cooperator and speciality data from Oracle and returns it either as DataTables or as
 * entity objects. Each public method writes its SQL into the shared strSQL field, binds one named
 * parameter and opens an OracleHelper on ConnectionString.OracleConn. It then either fills a
 * DataTable or reads the first row of a reader into an entity through one of three private mapping
 * methods. Text and image values come from ve_relation_info through left joins keyed on CODETYPE
 * and SHOWTYPE, so a missing relation row comes back as NULL and leaves the matching property
 * unset.
 */
using System;
using TALRENIX.LMS.BusinessEntities.TrainingProgram;
using TALRENIX.Oracle.Data;
using System.Data;
using System.Data.OracleClient;
///


// ========== 程序功能及作用说明 =====================================
// 程序功能：TALRENIX.LMS 合作机构
// ======================================================================
///


namespace TALRENIX.LMS.DataAccess.Oracle.TrainingProgram
{
    ///
    /// Ve_cooperator Data Access class for Oracle managing TALRENIX.LMS.BusinessEntities.TrainingProgram.Ve_cooperator
    /// 

    public class Ve_cooperatorDataAccess
    {
        /// <summary>
        /// Holds the SQL text of the most recent query. Every query method overwrites it before
        /// executing, so no method depends on a value left behind by another.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 获取二级页面的机构列表
        /// </summary>
        /// <param name="itemTypeID">项目类型ID</param>
        /// <returns></returns>
        public DataTable GetCooperatorsByTypeID(int itemTypeID, string strCondition)
        {
            // Narrows cooperators through nested IN subqueries: type ID to speciality IDs in
            // ve_speciality_type, those IDs checked against jw_speciality, then to cooperator
            // codes in ve_speciality_cooperator. Only status 1 is kept, and the newest OperateDate
            // comes first. strCondition is inserted verbatim between the WHERE clause and ORDER
            // BY, so it must be empty or start with a connector such as AND. A cooperator with
            // several matching relation rows appears once per row because of the left join.
            strSQL = @"select c.CooperatorCode,c.CooperatorName,e.CONTENT2 from ve_cooperator c  
                        left join ve_relation_info e on c.COOPERATORCODE = e.CODE and e.CODETYPE = '3' and e.SHOWTYPE = '01'
                        where c.status = 1 and c.CooperatorCode in(select d.CooperatorCode from ve_speciality_cooperator d
                            where d.SPECIALITYID in(select a.SPECIALITYID from jw_speciality a 
                                where a.SPECIALITYID in(select b.SPECIALITYID from ve_speciality_type b
                                    where b.TypeID =:V_TypeID))) " + strCondition + " order by c.OperateDate desc";
            OracleParameterCollection parameters = new OracleParameterCollection();
            // Binds :V_TypeID by name, so the placeholder in the SQL and the parameter name must
            // stay identical.
            parameters.Add("V_TypeID", OracleType.Int32).Value = itemTypeID;

            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            // The DataTable is completely filled before CloseDb runs, so it stays usable after the
            // connection is released.
            oraHelper.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取二级页面的专业及合作院校机构信息
        /// </summary>
        /// <param name="CooperatorCode"></param>
        /// <returns></returns>
        public DataTable GetItemsByCooperator(string CooperatorCode)
        {
            // Returns the specialities linked to the cooperator in ve_speciality_cooperator, each
            // with the CONTENT of the relation row picked by CODETYPE and SHOWTYPE. The stored
            // code is lowercased but the argument is not, so callers must pass the code in
            // lowercase: a stored 'ABC' matches 'abc' and not 'ABC'.
            strSQL = @"select a.SpecialityId,a.Name,b.CONTENT from jw_speciality a
                    left join ve_relation_info b on b.CODE = a.SPECIALITYID and b.CODETYPE = '2' and b.SHOWTYPE = '02'
                where a.SpecialityId in(select SpecialityId from ve_speciality_cooperator
                    where lower(CooperatorCode) =:V_CooperatorCode)  ";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("V_CooperatorCode", OracleType.VarChar).Value = CooperatorCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oraHelper.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取二级页面的单个机构信息
        /// </summary>
        /// <param name="CooperatorCode"></param>
        /// <returns></returns>
        public Ve_cooperator GetCooperatorByCode(string CooperatorCode)
        {

            // Stays null when no row matches, so callers must check for null; the other two entity
            // lookups in this class return an empty object instead.
            Ve_cooperator Ve_cooperator = null;
            // to_char(e.status) turns the status into text because the mapper reads it with
            // GetString. The three left joins, each on a different SHOWTYPE, supply the logo,
            // bjImage and explain aliases the mapper expects. The joins and the filter lowercase
            // the code, but the bound value is used as passed, so only a lowercase argument
            // matches.
            strSQL = @"select e.cooperatorcode,e.cooperatorname,e.cooperatorintro,to_char(e.status) as status,e.linkman,e.email,e.phone,e.mobilephone,
                            e.fax,e.postcode,e.address,e.operator,e.operatedate,e.universitycode,e.loginname,e.password,
                            b.CONTENT2 as logo,c.CONTENT2 as bjImage,d.CONTENT as explain
                        from ve_cooperator e
                        left join ve_relation_info b on b.CODETYPE='3' and b.SHOWTYPE='01' and lower(e.COOPERATORCODE) = lower(b.Code)
                        left join ve_relation_info c on c.CODETYPE='3' and c.SHOWTYPE='02' and lower(c.CODE) = lower(e.COOPERATORCODE)
                        left join ve_relation_info d on d.CODETYPE='3' and d.SHOWTYPE='03' and lower(d.CODE) = lower(e.COOPERATORCODE)
                        where lower(e.CooperatorCode) =:V_CooperatorCode";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("V_CooperatorCode", OracleType.VarChar).Value = CooperatorCode;
            // The reader is disposed before the helper, so the reader finishes while the
            // connection is still open.
            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                using (OracleDataReader reader = oraHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
                {
                    // Only the first row is mapped; any further rows, for example from duplicate
                    // relation rows for one code, are ignored.
                    if (reader.Read())
                    {
                        Ve_cooperator = this.PopulateVe_cooperatorFromDataReader(reader);
                    }
                }
            }
            return Ve_cooperator;
        }
        /// <summary>
        /// 根据专业ID返回专业实体信息
        /// </summary>
        /// <param name="specialityId">专业Id</param>
        /// <returns> 专业实体信息</returns>
        public Speciality GetItemDetail(string specialityId)
        {

            // Starts as an empty Speciality, so an unknown ID returns an object with all
            // properties unset rather than null.
            Speciality speciality = new Speciality();
            // Six left joins to ve_relation_info, one for each SHOWTYPE '01' to '06' under
            // CODETYPE '2', turn relation rows into columns. to_char converts the numeric
            // SPECIALITYID so it can be compared with the text Code column.
            strSQL = @" select g.NAME,g.SHORTNAME, a.CONTENT2 as LOGO,b.CONTENT as INTRO,c.CONTENT as Recommend,
                            d.CONTENT as EnrolmentInfo,e.CONTENT as Certificate,f.CONTENT as ApplyItem
                        from jw_speciality g
                           left join ve_relation_info a on a.CODETYPE='2' and a.SHOWTYPE='01' and to_char(g.SPECIALITYID) = a.Code  
                           left join ve_relation_info b on b.CODETYPE='2' and b.SHOWTYPE='02' and to_char(g.SPECIALITYID) = b.code  
                           left join ve_relation_info c on c.CODETYPE='2' and c.SHOWTYPE='03' and to_char(g.SPECIALITYID) = c.code  
                           left join ve_relation_info d on d.CODETYPE='2' and d.SHOWTYPE='04' and to_char(g.SPECIALITYID) = d.code 
                           left join ve_relation_info e on e.CODETYPE='2' and e.SHOWTYPE='05' and to_char(g.SPECIALITYID) = e.code 
                           left join ve_relation_info f on f.CODETYPE='2' and f.SHOWTYPE='06' and to_char(g.SPECIALITYID) = f.code 
                       where g.SPECIALITYID =:V_iSpecialityId";
            OracleParameterCollection parameters = new OracleParameterCollection();
            // int.Parse throws FormatException for non-numeric input and ArgumentNullException for
            // null, before any connection is opened; for example "12" binds as 12.
            parameters.Add("V_iSpecialityId", OracleType.Number).Value = int.Parse(specialityId);
            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                using (OracleDataReader reader = oraHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
                {
                    if (reader.Read())
                    {
                        speciality = this.PopulateVe_specialityFromDataReader(reader);
                    }
                }
            }
            return speciality;
        }
        /// <summary>
        /// 映射专业实体
        /// </summary>
        /// <param name="reader">OracleDataReader</param>
        /// <returns>专业实体信息</returns>
        private Speciality PopulateVe_specialityFromDataReader(OracleDataReader reader)
        {

            // Each column is looked up by its alias, and a NULL value leaves the matching property
            // at its default. GetOrdinal throws if an alias is dropped from the query. Its
            // case-insensitive fallback lets names such as "Certificate" find the uppercase alias
            // CERTIFICATE that Oracle returns.
            Speciality speciality = new Speciality();
            int ordinal = reader.GetOrdinal("Certificate");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.Certificate = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ApplyItem");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.ApplyItem = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Recommend");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.Recommend = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("EnrolmentInfo");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.EnrolmentInfo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LOGO");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.LOGO = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("INTRO");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.Intro = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("NAME");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.Name = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SHORTNAME");

            if (!reader.IsDBNull(ordinal))
            {
                speciality.ShortName = reader.GetString(ordinal);
            }

            return speciality;
        }
        /// <summary>
        /// 根据机构信息获取
        /// </summary>
        /// <param name="cooperatorCode">机构编码</param>
        /// <returns>机构信息</returns>
        public Ve_cooperator GetCooperatorInfoByCode(string cooperatorCode)
        {
            // This empty instance is returned unchanged when no row matches, so the result is
            // never null.
            Ve_cooperator cooperator = new Ve_cooperator();
            // Aliases COOPERATORCODE as CODE, the name the paired mapper reads. It selects only
            // the code, the name and the three columns derived from relation rows, fewer than
            // GetCooperatorByCode.
            strSQL = @"select e.COOPERATORCODE as CODE,e.COOPERATORNAME ,b.CONTENT2 as logo,c.CONTENT2 as bjImage,D.CONTENT as explain
                    from ve_cooperator e
                        left join ve_relation_info b on b.CODETYPE='3' and b.SHOWTYPE='01' and lower(e.COOPERATORCODE) = lower(b.Code)
                        left join ve_relation_info c on c.CODETYPE='3' and c.SHOWTYPE='02' and lower(c.CODE) = lower(e.COOPERATORCODE)
                        left join ve_relation_info d on d.CODETYPE='3' and d.SHOWTYPE='03' and lower(d.CODE) = lower(e.COOPERATORCODE)
                    where lower(e.COOPERATORCODE) =:V_CooperatorCode";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("V_CooperatorCode", OracleType.VarChar).Value = cooperatorCode;
            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                using (OracleDataReader reader = oraHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
                {
                    if (reader.Read())
                    {
                        cooperator = PopulateVe_cooperatorInfoByCodeFromDataReader(reader);
                    }
                }
            }
            return cooperator;
        }
        /// <summary>
        /// 映射机构信息
        /// </summary>
        /// <param name="reader">OracleDataReader</param>
        /// <returns>VE_Cooperator机构实体</returns>
        private Ve_cooperator PopulateVe_cooperatorInfoByCodeFromDataReader(OracleDataReader reader)
        {

            Ve_cooperator cooperator = new Ve_cooperator();
            // Reads CODE rather than CooperatorCode because of the alias in
            // GetCooperatorInfoByCode; every property outside these five stays at its default.
            int ordinal = reader.GetOrdinal("CODE");

            if (!reader.IsDBNull(ordinal))
            {
                cooperator.CooperatorCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CooperatorName");

            if (!reader.IsDBNull(ordinal))
            {
                cooperator.CooperatorName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Logo");

            if (!reader.IsDBNull(ordinal))
            {
                cooperator.Logo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("BjImage");

            if (!reader.IsDBNull(ordinal))
            {
                cooperator.BjImage = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Explain");

            if (!reader.IsDBNull(ordinal))
            {
                cooperator.Explain = reader.GetString(ordinal);
            }
            return cooperator;
        }
        /// <summary>
        /// 映射机构实体
        /// </summary>
        /// <param name="reader">OracleDataReader</param>
        /// <returns>Ve_cooperator机构实体</returns>
        private Ve_cooperator PopulateVe_cooperatorFromDataReader(OracleDataReader reader)
        {
            // Expects every column that GetCooperatorByCode selects. Text columns are read with
            // GetString, which is why the query converts status with to_char. OperateDate is read
            // with GetDateTime, so it must stay a date column. Mixed-case names such as "LinkMan"
            // match Oracle's uppercase column names through GetOrdinal's case-insensitive
            // fallback.
            Ve_cooperator Ve_cooperator = new Ve_cooperator();
            int ordinal = reader.GetOrdinal("CooperatorCode");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.CooperatorCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CooperatorName");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.CooperatorName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CooperatorIntro");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.CooperatorIntro = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Status");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Status = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LinkMan");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.LinkMan = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Email");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Email = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Phone");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Phone = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("MobilePhone");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.MobilePhone = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Fax");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Fax = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PostCode");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.PostCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Address");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Address = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Operator");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Operator = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("OperateDate");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.OperateDate = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("UniversityCode");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.UniversityCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LoginName");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.LoginName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Password");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Password = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Logo");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Logo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("BjImage");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.BjImage = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Explain");

            if (!reader.IsDBNull(ordinal))
            {
                Ve_cooperator.Explain = reader.GetString(ordinal);
            }
            return Ve_cooperator;
        }
    }
}
