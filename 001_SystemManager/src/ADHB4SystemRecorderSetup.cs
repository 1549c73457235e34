/*
 * Presents two integer flags of a serialized system setup as booleans, reading and writing through
 * the wrapped setup object.
 */
namespace System_Manager {
    internal class ADHB4SystemRecorderSetup {
        private ADHB4SerializedSystemSetup _setup;

        public ADHB4SystemRecorderSetup(ADHB4SerializedSystemSetup setup) {
            _setup = setup;
        }

        /// <summary>
        /// Copies through the properties, so each flag is rewritten as exactly 0 or 1 in this
        /// object's setup.
        /// </summary>
        public void Copy(ADHB4SystemRecorderSetup source) {
            CommonRecordUnselect = source.CommonRecordUnselect;
            CommonRecordNena     = source.CommonRecordNena;
        }

        public bool CommonRecordUnselect {
            // Only a stored 1 reads as true. Any other number reads as false.
            get => _setup.CommonRecordUnselect == 1;
            set {
                if(value) {
                    _setup.CommonRecordUnselect = 1;
                }
                else {
                    _setup.CommonRecordUnselect = 0;
                }
            }
        }

        public bool CommonRecordNena {
            get => _setup.CommonRecordNena == 1;
            set {
                if(value) {
                    _setup.CommonRecordNena = 1;
                }
                else {
                    _setup.CommonRecordNena = 0;
                }
            }
        }
    }
}
