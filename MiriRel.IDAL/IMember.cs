/*
 * Data-access contract for member records, scoped per hotel by hid; a single member can be fetched
 * by id, ID number, phone or name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层会员信息表
    /// </summary>
    public interface IMember
    {
        bool Exists(int hid, string idnumber);
        bool Add(MemberModel model);
        bool Update(MemberModel model);
        bool Delete(int id);
        /// <summary>
        /// The ids arrive as a single string, not as an array.
        /// </summary>
        bool DeleteList(string idlist);
        bool DeleteHotel(int hid);
        MemberModel GetModel(int id);
        MemberModel GetModel(int hid, string idnumber);
        MemberModel GetModelByPhone(int hid, string phone);
        MemberModel GetModelByName(int hid, string name);
        MemberModel DataRowToModel(DataRow row);
        /// <summary>
        /// The list and count methods come in pairs, with and without a type argument, and the list
        /// methods also take orderby, pageNum and pageSize.
        /// </summary>
        DataSet GetList(int hid, string type, string strWhere, string orderby, int pageNum, int pageSize);
        DataSet GetList(int hid, string strWhere, string orderby, int pageNum, int pageSize);
        DataSet GetListLike(int hid, string type, string value, string orderby, int pageNum, int pageSize);
        DataSet GetListLike(int hid, string value, string orderby, int pageNum, int pageSize);
        DataSet GetListLikePhone(int hid, string value, string orderby, int pageNum, int pageSize);
        int GetRecordCount(int hid, string type, string strWhere);
        int GetRecordCount(int hid, string strWhere);
    }
}
