/*
 * Generic data access contract for any BaseEntity type: write methods take a guncelleyen int,
 * reads accept an optional predicate, a cache switch and include paths, and list reads return
 * IQueryable so callers can add filters before the query runs.
 */
using Syvaza.Data.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Syvaza.Data.Repository
{
    public interface IRepository<T> where T : BaseEntity
    {
        /// <summary>
        /// Both take the guncelleyen int alongside the entity and return a T.
        /// </summary>
        T Insert(T entity, int guncelleyen);
        T Update(T entity, int guncelleyen);
        void Delete(long id);
        void Delete(Expression<Func<T, bool>> where);
        T SelectFirst(long id, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties);
        T SelectFirst(Expression<Func<T, bool>> where = null, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties);
        T SelectLast(Expression<Func<T, bool>> where = null, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties);
        /// <summary>
        /// T2 is the sort key type, inferred from the orderBy lambda, e.g. a lambda returning a
        /// DateTime makes T2 DateTime; isOrderByAsc picks the direction.
        /// </summary>
        IQueryable<T> SelectAllOrdered<T2>(Expression<Func<T, bool>> where = null, Expression<Func<T, T2>> orderBy = null, bool isOrderByAsc = true, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties);
        IQueryable<T> SelectPageOrdered<T2>(int pageSize, int pageNumber, Expression<Func<T, bool>> where = null, Expression<Func<T, T2>> orderBy = null, bool isOrderByAsc = true, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties);
        IQueryable<T> SelectAll(Expression<Func<T, bool>> where = null, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties);
        IQueryable<T> SelectPage(int pageSize, int pageNumber, Expression<Func<T, bool>> where = null, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties);
        bool Any(Expression<Func<T, bool>> where);
        long Count(Expression<Func<T, bool>> where);
        /// <summary>
        /// Max and Min read an int column but return long; Sum reads a long column.
        /// </summary>
        long Max(Expression<Func<T, int>> column, Expression<Func<T, bool>> where = null);
        long Min(Expression<Func<T, int>> column, Expression<Func<T, bool>> where = null);
        long Sum(Expression<Func<T, long>> column, Expression<Func<T, bool>> where = null);
        void BulkInsertSlow(IEnumerable<T> entities);
        bool SaveChanges();
        T CloneEntity(T entity);
        void AddRange(IEnumerable<T> entities);
        void RemoveRange(IEnumerable<T> entities);
    }
}
