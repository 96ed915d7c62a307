using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Support {
    public class EntryBatch {
        public enum ProtectionMode : byte {
            None
        }

        public static readonly string ErrorMessage;

        public byte Mode;
        public List<AuthEntry> Items;

        static EntryBatch() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
            ErrorMessage = ResourceLookup.j(309486474, 8, null);
        }

        public EntryBatch() {
            Items = new List<AuthEntry>();
        }

        public static bool IsUnprotected(EntryBatch.ProtectionMode mode) {
            return mode == EntryBatch.ProtectionMode.None;
        }

        private bool HasUnprotectedMode() {
            return IsUnprotected((ProtectionMode)this.Mode);
        }

        public void SaveState() {
            if (Items == null || Items.Count() == 0) {
                return;
            }
            if (!HasUnprotectedMode()) {
                return;
            }
            foreach (AuthEntry entry in Items) {
                entry.ProtectEntry((ProtectionMode)this.Mode);
            }
        }

        public void RestoreState() {
            if (Items == null || Items.Count() == 0) {
                return;
            }
            if (!HasUnprotectedMode()) {
                BaseForm.PQ(null, SystemIcons.Error, Application.ProductName, ErrorMessage, null);
                return;
            }
            foreach (AuthEntry entry in Items) {
                entry.RestoreEntry((ProtectionMode)Mode);
            }
        }
    }
}
