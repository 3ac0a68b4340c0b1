/*
 * Declares room data access: checks and lookups by room number within one hid, create, update and
 * delete by id, and listing or counting a hid's rooms narrowed by a raw where-clause string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层房间表
    /// </summary>
    public interface IRoom
    {
        bool Exists(int hid, string num);
        bool Add(RoomModel model);
        bool Update(RoomModel model);
        bool Delete(int id);
        RoomModel GetModel(int id);
        RoomModel GetModel(int hid, string num);
        DataSet GetList(int hid, string strWhere);
        List<RoomModel> GetModelList(int hid, string strWhere);
        int GetRecordCount(int hid, string strWhere);
    }
}
