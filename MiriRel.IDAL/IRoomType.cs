/*
 * Declares room-type data access: a per-hid name check, create, update and delete, lookup by id,
 * and listing all types of one hid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层房间类型
    /// </summary>
    public interface IRoomType
    {
        bool Exists(int hid, string name);
        bool Add(RoomTypeModel model);
        bool Update(RoomTypeModel model);
        bool Delete(int id);
        RoomTypeModel GetModel(int id);
        DataSet GetAllList(int hid);
    }
}
