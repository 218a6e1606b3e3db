/*
 * WCF service contract for menus and their items, split into matching menu and menu-item groups of
 * create, update, delete, reorder, status, lookup and name-check operations. Most lookups and
 * deletes take an ItemActionRequest, while creates and updates take a MenuRequest or
 * MenuItemRequest and reorders take a ChangeOrderRequest. Every create, update, delete, copy,
 * reorder and status call returns only a bool, so callers get no detail beyond yes or no.
 */
using System.Collections.Generic;
using System.ServiceModel;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IMenuService
    {
        #region Menu

        [OperationContract]
        bool CreateMenu(MenuRequest request);

        [OperationContract]
        bool DeleteMenu(ItemActionRequest request);

        [OperationContract]
        bool ChangeMenuOrder(ChangeOrderRequest request);

        [OperationContract]
        bool ChangeStatusMenu(ChangeStatusActionRequest request);

        [OperationContract]
        MenuDto GetMenu(ItemActionRequest request);

        /// <summary>
        /// An IEnumerable result is enumerated when WCF serializes the reply, so a lazily built
        /// sequence runs at that point.
        /// </summary>
        [OperationContract]
        IEnumerable<MenuDto> GetMenus(ItemActionRequest request);

        /// <summary>
        /// The tree comes back as a flat IEnumerable of MenuItemDto, so any nesting has to be
        /// carried inside the DTOs.
        /// </summary>
        [OperationContract]
        IEnumerable<MenuItemDto> GetMenuTree(ItemActionRequest request);

        [OperationContract]
        bool IsMenuNameExists(ItemActionRequest request);

        [OperationContract]
        bool CopyMenu(ItemActionRequest request);

        [OperationContract]
        bool UpdateMenu(MenuRequest request);

        #endregion

        #region Menu Item

        [OperationContract]
        bool CreateMenuItem(MenuItemRequest request);

        [OperationContract]
        bool DeleteMenuItem(ItemActionRequest request);

        [OperationContract]
        MenuItemDto GetMenuItem(ItemActionRequest request);

        [OperationContract]
        bool ChangeMenuItemOrder(ChangeOrderRequest request);

        [OperationContract]
        bool ChangeStatusMenuItem(ChangeStatusActionRequest request);

        [OperationContract]
        IEnumerable<MenuItemDto> GetMenuItems(ItemActionRequest request);

        [OperationContract]
        IEnumerable<MenuItemDto> GetMenuItemChildren(ItemActionRequest request);

        [OperationContract]
        bool IsMenuItemNameExists(ItemActionRequest request);

        [OperationContract]
        bool UpdateMenuItem(MenuItemRequest request);

        #endregion
    }
}
