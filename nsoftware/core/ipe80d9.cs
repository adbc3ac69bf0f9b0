/*
 * Turns successive positions into a progress percentage: exact when the total ro is known,
 * otherwise creeping toward 100 in shrinking steps.
 */
using nsoftware.IPWorksEDI;

namespace nsoftware.core {
    internal class ipe80d9 {
        internal long ro;
        private long lastPosition;
        private int percent;

        internal int a(long position) {
            if (position > 0) {
                if (ro != 0) {
                    percent = (int) (100*position/ro);
                }
                else {
                    // With no total, each call closes a quarter of the remaining gap, scaled by
                    // the new share of position; starting from zero, position 100 gives 25.
                    percent += (int) (0.25*(100 - percent)*(position - lastPosition)/position);
                }
                lastPosition = position;
            }

            return percent;
        }
    }
}
