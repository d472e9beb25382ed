/*
 * Keeps a roster contact's photo bytes in a separate entity whose key is the contact's guid;
 * EfRosterContact.OnModelCreating maps it as the contact's optional photo, deleted in cascade with
 * the contact.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using CALBEREL.Atlas.EfDataModel;

namespace CALBEREL.Atlas.EfDataModel
{
  public class EfRosterContactPhoto
  {
    // Properties
    public Guid ContactGuid
    {
      get;
      set;
    }

    public EfRosterContact RosterContact
    {
      get;
      set;
    }

    public byte[] Photo
    {
      get;
      set;
    }

    /// <summary>
    /// Internal, so code outside this assembly creates photos only through the guid constructor.
    /// </summary>
    internal EfRosterContactPhoto() { }

    public EfRosterContactPhoto(Guid a_contactGuid)
    {
      ContactGuid = a_contactGuid;
      Photo = null;
    }
  }
}
