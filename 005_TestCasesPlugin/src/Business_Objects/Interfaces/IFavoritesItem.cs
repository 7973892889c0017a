/*
 * Contract for items that carry an Id, a favorite flag and a last-opened time.
 */
using System;

namespace RALNOZA.QTMInterface.Business_Objects.Interfaces
{
    public interface IFavoritesItem
    {
         long Id { get; set; }
         bool Favorite { get; set; }
         System.DateTime LastOpened { get; set; }
    }
}
