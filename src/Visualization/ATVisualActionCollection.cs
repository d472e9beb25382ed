/*
 * A list of actions that can also be indexed by ActionID string. The getter returns the first
 * action whose ID matches, or null when none does; the setter replaces that first match or
 * appends.
 */
using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Visualization
{
    class ATVisualActionCollection : List<IATVisualAction>
    {
        public IATVisualAction this[string actionID]
        {
            get
            {
                // Find returns null when no element matches. If several actions share an ID, the
                // earliest one added wins.
                return Find(a => a.ActionID.Equals(actionID));
            }
            set
            {
                lock (SyncRoot)
                {
                    // The setter looks up the ID through the getter; it appends when nothing
                    // matches and otherwise overwrites the slot of the first match.
                    if (this[actionID] == null)
                    {
                        Add(value);
                    }
                    else
                    {
                        base[FindIndex(a => a.ActionID.Equals(actionID))] = value;
                    }
                }
            }
        }

        public object SyncRoot { get; private set; }

        public ATVisualActionCollection()
        {
            SyncRoot = new object();
        }
    }
}
