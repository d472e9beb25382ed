/*
 * Gives derived classes an owner and an access-control map by passing every property and call on
 * to a private ATSecuredObjectImpl, which each constructor creates. Every member checks that this
 * implementation exists before using it. Most members throw FieldAccessException when it is null,
 * HasAccess returns false, and HasAccessEx throws ATSecurityException. Access checks send the
 * runtime type of the derived object along with the requested right.
 */
using System;
using CALBEREL.Atlas;


namespace CALBEREL.Atlas.Security
{
   [Serializable()]
   public abstract class ATSecuredObject : IATSecuredObject, IATSecuredObjectSerial
   {
      // IMPLEMENTATOON

      private ATSecuredObjectImpl m_secObjImpl;

      // INTERFACE

      public ATACMap Acm
      {
         get 
         {
            if (m_secObjImpl == null) throw new System.FieldAccessException();
            return m_secObjImpl.Acm;
         }
         set 
         {
            if (m_secObjImpl == null) throw new System.FieldAccessException();
            // The setter goes through SetACMap instead of assigning a property on the
            // implementation.
            m_secObjImpl.SetACMap(value);
         }
      }

      public ATGuid Owner
      {
         get
         {
            if (m_secObjImpl == null) throw new System.FieldAccessException();
            return m_secObjImpl.Owner;
         }
         set
         {
            if(m_secObjImpl == null) throw new System.FieldAccessException();
            m_secObjImpl.Owner = value;
         }
      }

      // CONSTRUCTION

      public ATSecuredObject()
      {
         m_secObjImpl = new ATSecuredObjectImpl();
      }

      protected ATSecuredObject(ATGuid a_owner, ATACMap a_acm)
      {
         m_secObjImpl = new ATSecuredObjectImpl(a_owner, a_acm);
      }

      /// <summary>
      /// The empty implementation must exist before CopyMembersDeep runs, because that method
      /// throws FieldAccessException when it is null. A null a_other throws ArgumentNullException.
      /// </summary>
      protected ATSecuredObject(ATSecuredObject a_other)
      {
         m_secObjImpl = new ATSecuredObjectImpl();
         CopyMembersDeep(a_other);
      }

      // COMPARING

      protected int CompareWith(ATSecuredObject a_other)
      {
         // A null argument yields -1 and the same instance yields 0, both without touching either
         // implementation. Any other ordering is decided by the implementations.
         if (a_other == null) return -1;
         if ((object)this == (object)a_other) return 0;
         if (m_secObjImpl == null) throw new System.FieldAccessException();
         return m_secObjImpl.CompareWith(a_other.m_secObjImpl);
      }

      // COPY

      protected void CopyMembersShallow(ATSecuredObject a_other)
      {
         if (a_other == null) throw new System.ArgumentNullException();
         if (m_secObjImpl == null) throw new System.FieldAccessException();
         m_secObjImpl.CopyMembersShallow(a_other.m_secObjImpl);
      }

      protected void CopyMembersDeep(ATSecuredObject a_other)
      {
         if (a_other == null) throw new System.ArgumentNullException();
         if (m_secObjImpl == null) throw new System.FieldAccessException();
         m_secObjImpl.CopyMembersDeep(a_other.m_secObjImpl);
      }

      // ACCESS CONTROL LIST 

      public void ClearACMap()
      {
         if (m_secObjImpl == null) throw new System.FieldAccessException();
         m_secObjImpl.ClearACMap();
      }

      public void AddACE(string a_right, ATGuid a_id, bool a_bAllowed)
      {
         if (m_secObjImpl == null) throw new System.FieldAccessException();
         m_secObjImpl.AddACE(a_right, a_id, a_bAllowed);
      }

      public void InsertACE(string a_right, ATGuid a_id, bool a_bAllowed)
      {
         if (m_secObjImpl == null) throw new System.FieldAccessException();
         m_secObjImpl.InsertACE(a_right, a_id, a_bAllowed);
      }

      public bool HasAccess(	string   aRight, 
                              ATGuid	aRoleParentGuid, 
                              bool     aIsInPrivateContainer)
      {
         // A missing implementation denies access here instead of throwing.
         if (m_secObjImpl == null) return false;
         // GetType() returns the most-derived runtime type, so the check can differ per concrete
         // subclass.
         return m_secObjImpl.HasAccess(aRight, this.GetType(), aRoleParentGuid, aIsInPrivateContainer);
      }


      public void HasAccessEx(string aRight, 
                              ATGuid aRoleParentGuid, 
                              bool aIsInPrivateContainer)
      {
         // This is the throwing form of HasAccess. A missing implementation and a refused check
         // raise the same exception, built from the right with an empty second argument. The
         // method returns normally only when access is granted.
         if (m_secObjImpl == null) throw new ATSecurityException(ResX.Ids_ExceptionAccessDeniedObj(aRight, ""));
         if (m_secObjImpl.HasAccess(aRight, this.GetType(), aRoleParentGuid, aIsInPrivateContainer) == false) throw new ATSecurityException(ResX.Ids_ExceptionAccessDeniedObj(aRight, ""));
      }
   }
}
