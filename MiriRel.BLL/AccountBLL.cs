/*
 * Business layer for hotel accounts that hands every call unchanged to an IAccount object obtained
 * from DataAccess. It adds no checks, so each result or exception comes straight from that
 * data-access implementation.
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
    /// 账户表
    /// </summary>
    public class AccountBLL
    {
        /// <summary>
        /// Made once per AccountBLL instance at construction and shared by all its methods.
        /// </summary>
        private readonly IAccount dal = DataAccess.CreateIAccount();

        public AccountBLL()
        { }

        public bool Exists(int hid, string account)
        {
            return dal.Exists(hid, account);
        }

        public bool Add(AccountModel model)
        {
            return dal.Add(model);
        }

        public bool Update(AccountModel model)
        {
            return dal.Update(model);
        }

        public bool Delete(int id)
        {
            return dal.Delete(id);
        }

        public AccountModel GetModel(string account, string password)
        {
            return dal.GetModel(account, password);
        }

        public DataSet GetList(int hid)
        {
            return dal.GetList(hid);
        }
    }
}
