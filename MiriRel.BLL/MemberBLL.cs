/*
 * Business layer for members that forwards each call unchanged to an IMember object obtained from
 * DataAccess. Lookups are scoped by hotel id and can key on an id number, a phone or a name. List
 * methods come in paged GetList and GetListLike forms. The GetRecordCount overloads take the same
 * hotel, type and condition arguments, so a caller can total the same set it pages through. No
 * validation is added here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.DALFactory;
using MiriRel.IDAL;
using MiriRel.Model;

namespace MiriRel.BLL
{
    /// <summary>
    /// 会员信息表
    /// </summary>
    public class MemberBLL
    {
        /// <summary>
        /// Created once per instance; all methods share it.
        /// </summary>
        private readonly IMember dal = DataAccess.CreateIMember();

        public MemberBLL()
        { }

        /// <summary>
        /// Checks within one hotel by id number.
        /// </summary>
        public bool Exists(int hid, string idnumber)
        {
            return dal.Exists(hid, idnumber);
        }

        public bool Add(MemberModel model)
        {
            return dal.Add(model);
        }

        public bool Update(MemberModel model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        public bool DeleteList(string idlist)
        {
            return dal.DeleteList(idlist);
        }

        /// <summary>
        /// Takes a hotel id, not a member id.
        /// </summary>
        public bool DeleteHotel(int hid)
        {
            return dal.DeleteHotel(hid);
        }

        public MemberModel GetModel(int id)
        {
            return dal.GetModel(id);
        }

        public MemberModel GetModel(int hid, string idnumber)
        {
            return dal.GetModel(hid, idnumber);
        }

        public MemberModel GetModelByPhone(int hid, string phone)
        {
            return dal.GetModelByPhone(hid, phone);
        }

        public MemberModel GetModelByName(int hid, string name)
        {
            return dal.GetModelByName(hid, name);
        }

        public MemberModel DataRowToModel(DataRow row)
        {
            return dal.DataRowToModel(row);
        }

        /// <summary>
        /// Paged; orderby and the page arguments go through unchanged, so their format and bounds
        /// are set by the data-access code.
        /// </summary>
        public DataSet GetList(int hid, string type, string strWhere, string orderby, int pageNum, int pageSize)
        {
            return dal.GetList(hid, type, strWhere, orderby, pageNum, pageSize);
        }

        public DataSet GetList(int hid, string strWhere, string orderby, int pageNum, int pageSize)
        {
            return dal.GetList(hid, strWhere, orderby, pageNum, pageSize);
        }

        public DataSet GetListLike(int hid, string type, string value, string orderby, int pageNum, int pageSize)
        {
            return dal.GetListLike(hid, type, value, orderby, pageNum, pageSize);
        }

        public DataSet GetListLike(int hid, string value, string orderby, int pageNum, int pageSize)
        {
            return dal.GetListLike(hid, value, orderby, pageNum, pageSize);
        }

        /// <summary>
        /// Paged search keyed on a phone value.
        /// </summary>
        public DataSet GetListLikePhone(int hid, string value, string orderby, int pageNum, int pageSize)
        {
            return dal.GetListLikePhone(hid, value, orderby, pageNum, pageSize);
        }

        /// <summary>
        /// Counts with the same hid, type and strWhere arguments that the matching GetList overload
        /// takes.
        /// </summary>
        public int GetRecordCount(int hid, string type, string strWhere)
        {
            return dal.GetRecordCount(hid, type, strWhere);
        }

        public int GetRecordCount(int hid, string strWhere)
        {
            return dal.GetRecordCount(hid, strWhere);
        }
    }
}
