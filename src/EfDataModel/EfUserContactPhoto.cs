/*
 * Keeps a user contact's photo bytes apart from the contact, keyed by ContactGuid with a
 * navigation back to EfUserContact; the public constructor sets the guid and leaves Photo null.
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
  public class EfUserContactPhoto
  {
    // Properties
    public Guid ContactGuid
    {
      get;
      set;
    }

    public EfUserContact UserContact
    {
      get;
      set;
    }

    public byte[] Photo
    {
      get;
      set;
    }

    internal EfUserContactPhoto() { }

    public EfUserContactPhoto(Guid a_contactGuid)
    {
      ContactGuid = a_contactGuid;
      Photo = null;
    }
  }
}
