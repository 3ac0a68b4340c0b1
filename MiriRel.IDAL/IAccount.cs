/*
 * Data-access contract for accounts: existence is checked within one hotel by hid, and a single
 * account is fetched by account name and password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MiriRel.Model;

namespace MiriRel.IDAL
{
    /// <summary>
    /// 接口层账户表
    /// </summary>
    public interface IAccount
    {
        bool Exists(int hid, string account);
        bool Add(AccountModel model);
        bool Update(AccountModel model);
        bool Delete(int id);
        AccountModel GetModel(string account, string password);
        DataSet GetList(int hid);
    }
}
