/*
 * Data-access contract for hotels: checked by name, fetched by id, and searched with GetListLike
 * using a type and key pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层酒店信息
    /// </summary>
    public interface IHotel
    {
        bool Exists(string name);
        bool Add(HotelModel model);
        bool Update(HotelModel model);
        bool Delete(int id);
        HotelModel GetModel(int id);
        DataSet GetListLike(string type, string key);
    }
}
