/*
 * Router message ids numbered implicitly: None 0, AddToRouterTable 1, its Ack 2 and Nack 3,
 * RemoveFromRouterTable 4 and its Ack 5. An add request is answered by 2 or 3, while a removal has
 * only the Ack reply defined. Inserting a member shifts every later number.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpProtocol
{
    [Description("Indicates the router package id in router package.")]
    public enum RouterPackageId : byte
    {
        /// <summary>
        /// Zero, so default(RouterPackageId) names no router package.
        /// </summary>
        None = 0x00,
        [Description("Indicates that an actor wants to add a link to the routing table. If the indicated core protocol version is compatible with the router the router then generates an address for that link, adds the address to the routing table and sends an router package with id “Add to router table – Ack”. Otherwise the router sends a router package with id “Add to router table-Nack”.\nIf the actor wishes to be assigned a specified address, it can state that address in the router message. The actor will receive the address it was assigned in the \"Add to router table -Ack\" reply.")]
        AddToRouterTable,
        [Description("This package indicates that the add to router table operation was successful.")]
        AddToRouterTableAck,
        [Description("This package indicates that the add to router table operation was unsuccessful.")]
        AddToRouterTableNack,
        [Description("Indicates that the actor wants to remove its link from the routing table.")]
        RemoveFromRouterTable,
        [Description("The address was successfully removed from the routing table.")]
        RemoveFromRouterTabelAck,
    }
}
