/*
 * Data-access contract for hotel types: checked by name, changed or removed by id, and listed in
 * full with GetAllList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层酒店类型
    /// </summary>
    public interface IHotelType
    {
        bool Exists(string name);
        bool Add(HotelTypeModel model);
        bool Update(HotelTypeModel model);
        bool Delete(int id);
        HotelTypeModel GetModel(int id);
        DataSet GetAllList();
    }
}
