/*
 * Turns one MultiPointCheck result into the HTML table rows and script fragments that draw up to
 * three rings of twelve points, one ring each for SpaceRange bits 1, 2 and 3. Each public method
 * stores the check and eye side, counts the rings present (12 points per ring) and calls DealData,
 * which splits the eye's JSON float array into the per-ring summary strings, the point-order list,
 * the offset pairs and the drawn points. GeneralHTML emits the table with one arrow cell and one
 * grid cell, GeneralArrowScript emits the matching 'staticPositionArrow_' entry, and
 * GeneralPointScript emits one 'staticPositionline' entry per ring. The data-id values in the HTML
 * must match the keys in the two script fragments, and all three methods overwrite the same
 * instance fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxriTro.WinCheckup;
using UnityEngine;


namespace JalsaTia.Scripts
{
    /// <summary>
    /// Builds one eye's static multi-point section. The isLeftReference and isSuggest flags from
    /// BaseHTML decide where the reference-range cell goes and whether a suggestion cell is added.
    /// </summary>
    public class StaticPositionHTML : BaseHTML
    {
        /// <summary>
        /// Hands both layout flags to BaseHTML; GeneralHTML reads them later.
        /// </summary>
        public StaticPositionHTML(bool isLeftReference, bool isSuggest) : base(isLeftReference, isSuggest)
        {
        }

        /// <summary>
        /// Returns "'staticPositionArrow_left': [ ... ]," or the right-eye key, with one {x, y,
        /// length, angle, color} object per point. x and y come from a ring table slot picked
        /// through mQueList; length and angle come from that point's offset pair in mPos_.
        /// </summary>
        public string GeneralArrowScript(MultiPointCheck multiPointCheck, bool right = false)
        {
            _staticPointCheck = multiPointCheck;
            mIsRight = right;
            // Only bits 1, 2 and 3 are tested. Bit 1 selects the small ring, bit 2 the medium ring
            // and bit 3 the large ring.
            uint spaceRange = (uint)_staticPointCheck.SpaceRange;
            // The count is reset on every call because the fields are shared. With bits 1 and 3
            // set it ends at 24, and 0 when no bit is set, in which case no point objects are
            // written.
            mQueCount = 0;
            if (BitUtil.GetBit(spaceRange, 1))
            {
                mQueCount += 12;
            }

            if (BitUtil.GetBit(spaceRange, 2))
            {
                mQueCount += 12;
            }

            if (BitUtil.GetBit(spaceRange, 3))
            {
                mQueCount += 12;
            }


            // Runs after mQueCount is known, because DealData uses it to size the slices of the
            // result array.
            DealData(spaceRange);
            // Twelve slots around the small ring, starting at (23.5, 0) and going through negative
            // y first. A mQueList entry is an index into this list, so it must be 0..11 or the
            // lookup throws ArgumentOutOfRangeException.
            List<Vector2> mStaticSmallPointsLoc = new List<Vector2>()
            {
                new Vector2(23.5f, 0),
                new Vector2(19.5f, -9.5f),
                new Vector2(10.8f, -15f),
                new Vector2(0f, -16.9f),
                new Vector2(-10.8f, -15f),
                new Vector2(-19.5f, -9.5f),
                new Vector2(-23.5f, 0),
                new Vector2(-19.5f, 9.5f),
                new Vector2(-10.8f, 15f),
                new Vector2(0f, 16.9f),
                new Vector2(10.8f, 15f),
                new Vector2(19.5f, 9.5f),
            };
            // Medium ring slots in the same order. The extremes ±29.15 and ±21.4 are half the 58.3
            // × 42.8 ellipse drawn by GeneralHTML.
            List<Vector2> mStaticMediumPointsLoc = new List<Vector2>()
            {
                new Vector2(29.15f, 0),
                new Vector2(24.2f, -11.9f),
                new Vector2(13.15f, -19.1f),
                new Vector2(0f, -21.4f),
                new Vector2(-13.15f, -19.1f),
                new Vector2(-24.2f, -11.9f),
                new Vector2(-29.15f, 0),
                new Vector2(-24.2f, 11.9f),
                new Vector2(-13.15f, 19.1f),
                new Vector2(0f, 21.4f),
                new Vector2(13.15f, 19.1f),
                new Vector2(24.2f, 11.9f),
            };

            // Large ring slots. The extremes ±34.25 and ±26 are half the 68.5 × 52 ellipse; the
            // small ring's ±23.5 and ±16.9 likewise match 47 × 33.8.
            List<Vector2> mStaticLargePointsLoc = new List<Vector2>()
            {
                new Vector2(34.25f, 0),
                new Vector2(29.2f, -13.8f),
                new Vector2(15.6f, -23.0f),
                new Vector2(0f, -26.0f),
                new Vector2(-15.6f, -23.0f),
                new Vector2(-29.2f, -13.8f),
                new Vector2(-34.25f, 0),
                new Vector2(-29.2f, 13.8f),
                new Vector2(-15.6f, 23.0f),
                new Vector2(0f, 26f),
                new Vector2(15.6f, 23.0f),
                new Vector2(29.2f, 13.8f),
            };
            // The right eye scales offsets by 0.1 and the left eye by -0.1. The sign flip leaves
            // length unchanged and turns angle by 180 degrees: for raw (v=10, h=0) the right eye
            // gives angle 270 and the left eye gives 90.
            float scale = (mIsRight ? 0.1f : -0.1f);
            string str = mIsRight ? "right" : "left";
            // The key opens an array; every object after it ends in a comma, so the fragment is
            // meant to sit inside a larger object literal.
            string script =
                $"\r\n             'staticPositionArrow_{str}': [\r\n             ";
            // Here all three bits are set, so each else-if only checks the range of i. Entries
            // 0..23 of mPos_ belong to the small ring, 24..47 to the medium ring and 48..71 to the
            // large ring.
            if (mQueCount == 36)
            {
                for (int i = 0; i < mPos_.Count; i++)
                {
                    if (BitUtil.GetBit(spaceRange, 1) && i < 24)
                    {
                        // mPos_ holds pairs, so only even i starts a point. i + 1 stays inside the
                        // list because its count is 2 × mQueCount.
                        if (i % 2 == 0)
                        {
                            // Each pair is stored vertical first, then horizontal, so h is read
                            // from i + 1.
                            float h = mPos_[i + 1] * scale;
                            float v = mPos_[i] * scale;
                            // Gives degrees in [0, 360), measured from +h with positive v going
                            // the other way. Examples: (h=1, v=0) gives 0, (0, 1) gives 270, (-1,
                            // 0) gives 180 and (0, -1) gives (360 + 90) % 360 = 90.
                            float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                            // Plain Euclidean length of the scaled offset; (h=0.3, v=0.4) gives
                            // 0.5.
                            float length = Mathf.Sqrt(h * h + v * v);
                            int index = 0;
                            // For even i, i - i/2 equals i/2, so both branches pick mQueList[i/2].
                            // The i == 0 branch gives the same 0.
                            if (i == 0)
                            {
                                index = mQueList[i];
                            }
                            else
                            {
                                index = (mQueList[i - (i / 2)]);
                            }

                            // Ring slots are shifted by 96 in x and 54 in y, with y negated, so a
                            // table point (0, 16.9) lands at (96, 37.1).
                            script +=
                                $"{{x: {96 + mStaticSmallPointsLoc[index].x}, y: {54 - mStaticSmallPointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                        }
                    }
                    else if (BitUtil.GetBit(spaceRange, 2) && i < 48)
                    {
                        // Medium-ring points use the second block of twelve order entries.
                        if (i % 2 == 0)
                        {
                            float h = mPos_[i + 1] * scale;
                            float v = mPos_[i] * scale;
                            float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                            float length = Mathf.Sqrt(h * h + v * v);
                            int index = 0;
                            // For i == 24, i - 12 is 12, which equals i/2, the first order entry
                            // of the medium ring.
                            if (i == 24)
                            {
                                index = (mQueList[i - 12]);
                            }
                            else
                            {
                                index = (mQueList[i - (i / 2)]);
                            }

                            script +=
                                $"{{x: {96 + mStaticMediumPointsLoc[index].x}, y: {54 - mStaticMediumPointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                        }
                    }
                    else if (BitUtil.GetBit(spaceRange, 3) && i < 72)
                    {
                        if (i % 2 == 0)
                        {
                            float h = mPos_[i + 1] * scale;
                            float v = mPos_[i] * scale;
                            float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                            float length = Mathf.Sqrt(h * h + v * v);
                            int index = 0;
                            // For i == 48, i - 24 is 24, which equals i/2, the first order entry
                            // of the large ring.
                            if (i == 48)
                            {
                                index = (mQueList[i - 24]);
                            }
                            else
                            {
                                index = (mQueList[i - (i / 2)]);
                            }

                            script +=
                                $"{{x: {96 + mStaticLargePointsLoc[index].x}, y: {54 - mStaticLargePointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                        }
                    }
                }
            }
            else if (mQueCount == 24)
            {
                //有两个12点图
                for (int i = 0; i < mPos_.Count; i++)
                {
                    // Two rings are present. When bit 1 is one of them, the first 24 offsets
                    // belong to the small ring.
                    if (BitUtil.GetBit(spaceRange, 1))
                    {
                        if (i < 24)
                        {
                            if (i % 2 == 0)
                            {
                                float h = mPos_[i + 1] * scale;
                                float v = mPos_[i] * scale;
                                float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                                float length = Mathf.Sqrt(h * h + v * v);
                                int index = 0;
                                if (i == 0)
                                {
                                    index = mQueList[i];
                                }
                                else
                                {
                                    index = (mQueList[i - (i / 2)]);
                                }

                                script +=
                                    $"{{x: {96 + mStaticSmallPointsLoc[index].x}, y: {54 - mStaticSmallPointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                            }
                        }
                        else if (i < 48)
                        {
                            // The second ring is medium if bit 2 is set; otherwise it must be bit
                            // 3, the large ring.
                            if (BitUtil.GetBit(spaceRange, 2))
                            {
                                if (i % 2 == 0)
                                {
                                    float h = mPos_[i + 1] * scale;
                                    float v = mPos_[i] * scale;
                                    float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                                    float length = Mathf.Sqrt(h * h + v * v);
                                    int index = 0;
                                    if (i == 24)
                                    {
                                        index = (mQueList[i - 12]);
                                    }
                                    else
                                    {
                                        index = (mQueList[i - (i / 2)]);
                                    }

                                    script +=
                                        $"{{x: {96 + mStaticMediumPointsLoc[index].x}, y: {54 - mStaticMediumPointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                                }
                            }
                            else
                            {
                                if (i % 2 == 0)
                                {
                                    float h = mPos_[i + 1] * scale;
                                    float v = mPos_[i] * scale;
                                    float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                                    float length = Mathf.Sqrt(h * h + v * v);
                                    int index = 0;
                                    if (i == 24)
                                    {
                                        index = (mQueList[i - 12]);
                                    }
                                    else
                                    {
                                        index = (mQueList[i - (i / 2)]);
                                    }

                                    script +=
                                        $"{{x: {96 + mStaticLargePointsLoc[index].x}, y: {54 - mStaticLargePointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without bit 1 the two rings are medium and large, so the first block is
                        // drawn on the medium table.
                        if (i < 24)
                        {
                            if (i % 2 == 0)
                            {
                                float h = mPos_[i + 1] * scale;
                                float v = mPos_[i] * scale;
                                float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                                float length = Mathf.Sqrt(h * h + v * v);
                                int index = 0;
                                if (i == 0)
                                {
                                    index = mQueList[i];
                                }
                                else
                                {
                                    // i/2 maps offset pair i to its order entry, e.g. i = 10 reads
                                    // mQueList[5].
                                    index = (mQueList[i / 2]);
                                }

                                script +=
                                    $"{{x: {96 + mStaticMediumPointsLoc[index].x}, y: {54 - mStaticMediumPointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                            }
                        }
                        else
                        {
                            if (i % 2 == 0)
                            {
                                float h = mPos_[i + 1] * scale;
                                float v = mPos_[i] * scale;
                                float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                                float length = Mathf.Sqrt(h * h + v * v);
                                int index = 0;
                                if (i == 24)
                                {
                                    // i - 12 is 12 here, which equals i/2. The large ring's
                                    // point numbers start at entry 12 of mQueList.
                                    index = (mQueList[i - 12]);
                                }
                                else
                                {
                                    index = (mQueList[i / 2]);
                                }

                                script +=
                                    $"{{x: {96 + mStaticLargePointsLoc[index].x}, y: {54 - mStaticLargePointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                            }
                        }
                    }
                }
            }
            else if (mQueCount == 12)
            {
                //只有12个点的图
                for (int i = 0; i < mPos_.Count; i++)
                {
                    // Exactly one bit is set, so every pair goes to that ring. Bit 1 is tested
                    // before bit 2, and the large ring is the fallback.
                    if (BitUtil.GetBit(spaceRange, 1))
                    {
                        if (i % 2 == 0)
                        {
                            float h = mPos_[i + 1] * scale;
                            float v = mPos_[i] * scale;
                            float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                            float length = Mathf.Sqrt(h * h + v * v);
                            int index = 0;
                            if (i == 0)
                            {
                                index = mQueList[i];
                            }
                            else
                            {
                                index = (mQueList[i / 2]);
                            }

                            script +=
                                $"{{x: {96 + mStaticSmallPointsLoc[index].x}, y: {54 - mStaticSmallPointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                        }
                    }
                    else if (BitUtil.GetBit(spaceRange, 2))
                    {
                        if (i % 2 == 0)
                        {
                            float h = mPos_[i + 1] * scale;
                            float v = mPos_[i] * scale;
                            float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                            float length = Mathf.Sqrt(h * h + v * v);
                            int index = 0;
                            if (i == 0)
                            {
                                index = mQueList[i];
                            }
                            else
                            {
                                index = (mQueList[i / 2]);
                            }

                            script +=
                                $"{{x: {96 + mStaticMediumPointsLoc[index].x}, y: {54 - mStaticMediumPointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                        }
                    }
                    else
                    {
                        // Reached only when neither bit 1 nor bit 2 is set, which with mQueCount
                        // == 12 means bit 3.
                        if (i % 2 == 0)
                        {
                            float h = mPos_[i + 1] * scale;
                            float v = mPos_[i] * scale;
                            float angle = (360 - Mathf.Atan2(v, h) / Mathf.PI * 180) % 360;
                            float length = Mathf.Sqrt(h * h + v * v);
                            int index = 0;
                            if (i == 0)
                            {
                                index = mQueList[i];
                            }
                            else
                            {
                                index = (mQueList[i / 2]);
                            }

                            script +=
                                $"{{x: {96 + mStaticLargePointsLoc[index].x}, y: {54 - mStaticLargePointsLoc[index].y},  length: {length},angle: {angle},color: 'red'}},\r\n                    ";
                        }
                    }
                }
            }


            // Closes the array and leaves a trailing comma, like the arrow objects.
            script +=
                $"\r\n            ]," +
                "";
            return script;
        }

        /// <summary>
        /// Returns one closed polyline per present ring, each with 12 points plus a repeat of the
        /// first, under 'staticPositionline1_', '2_' and '3_' with the eye suffix.
        /// </summary>
        public string GeneralPointScript(MultiPointCheck multiPointCheck, bool right = false)
        {
            _staticPointCheck = multiPointCheck;
            mIsRight = right;
            uint spaceRange = (uint)_staticPointCheck.SpaceRange;
            mQueCount = 0;
            if (BitUtil.GetBit(spaceRange, 1))
            {
                mQueCount += 12;
            }

            if (BitUtil.GetBit(spaceRange, 2))
            {
                mQueCount += 12;
            }

            if (BitUtil.GetBit(spaceRange, 3))
            {
                mQueCount += 12;
            }


            DealData(spaceRange);
            string script = "";
            string str = mIsRight ? "right" : "left";
            // Lines are numbered by how many rings are present, not by which bits are set. With
            // bits 2 and 3, line1 uses dataList 0..23 and line2 uses 24..47.
            if (mQueCount >= 12)
            {
                script +=
                    $"\r\n             'staticPositionline1_{str}': [\r\n             ";
                // 24 floats give 12 points, since only even i writes a point.
                for (int i = 0; i < 24; i++)
                {
                    if (i % 2 == 0)
                    {
                        // dataList pairs are x then y, divided by 10 and placed like the arrow
                        // points. Raw (20, -30) becomes (98, 57).
                        script +=
                            $"{{x: {96 + dataList[i] / 10}, y: {54 - dataList[i + 1] / 10}, isGivenPoint: true}},\r\n                ";
                    }
                }

                // Repeats the ring's first point so the polyline closes back on its start.
                script +=
                    $"{{x: {96 + dataList[0] / 10}, y: {54 - dataList[1] / 10}, isGivenPoint: true}},\r\n            ";
                script +=
                    $"\r\n            ]," +
                    "";
            }

            // The second ring's points come from dataList 24..47, so dataList needs at least 48
            // entries here.
            if (mQueCount >= 24)
            {
                script +=
                    $"\r\n             'staticPositionline2_{str}': [\r\n             ";
                for (int i = 24; i < 48; i++)
                {
                    if (i % 2 == 0)
                    {
                        script +=
                            $"{{x: {96 + dataList[i] / 10}, y: {54 - dataList[i + 1] / 10}, isGivenPoint: true}},\r\n                ";
                    }
                }

                script +=
                    $"{{x: {96 + dataList[24] / 10}, y: {54 - dataList[25] / 10}, isGivenPoint: true}},\r\n            ";
                script +=
                    $"\r\n            ]," +
                    "";
            }

            // The third ring reads dataList 48..71.
            if (mQueCount >= 36)
            {
                script +=
                    $"\r\n             'staticPositionline3_{str}': [\r\n             ";
                for (int i = 48; i < 72; i++)
                {
                    if (i % 2 == 0)
                    {
                        script +=
                            $"{{x: {96 + dataList[i] / 10}, y: {54 - dataList[i + 1] / 10}, isGivenPoint: true}},\r\n                ";
                    }
                }

                script +=
                    $"{{x: {96 + dataList[48] / 10}, y: {54 - dataList[49] / 10}, isGivenPoint: true}},\r\n            ";
                script +=
                    $"\r\n            ]," +
                    "";
            }

            return script;
        }

        /// <summary>
        /// Builds one table cell holding the three ring ellipses. Its line form depends on
        /// mQueCount, which the public GeneralHTML has set just before calling it.
        /// </summary>
        private string GeneralHTML(bool isLine, bool isRight)
        {
            string str = isRight ? "right" : "left";
            if (isLine)
            {
                // The grid container's data-id is 'staticPositionline_' plus the eye; the svg
                // children carry the per-ring keys.
                string script =
                    "\r\n                <td class='image-cell' colspan='3'>\r\n                    <div class='image-container' data-type='grid' data-id='staticPositionline_" +
                    str +
                    "'>\r\n                        <div class='ellipse' style='width: 47px; height: 33.8px;'></div>  \r\n                        <div class='ellipse' style='width: 58.3px; height: 42.8px;'></div>\r\n                        <div class='ellipse' style='width: 68.5px; height: 52px;'></div>\r\n                        ";
                // One svg per present ring. Its data-id is the same key GeneralPointScript writes,
                // which is how a drawn line finds its points.
                if (mQueCount >= 12)
                {
                    script +=
                        $"    \r\n                            <svg class='polyline' data-id='staticPositionline1_{str}'></svg>";
                }

                if (mQueCount >= 24)
                {
                    script +=
                        $"    \r\n                            <svg class='polyline' data-id='staticPositionline2_{str}'></svg>";
                }

                if (mQueCount >= 36)
                {
                    script +=
                        $"    \r\n                            <svg class='polyline' data-id='staticPositionline3_{str}'></svg>";
                }

                script +=
                    "    \r\n                    </div>\r\n                </td>";
                return script;
            }
            else
            {
                // The arrow cell has no children besides the ellipses. Its data-id
                // 'staticPositionArrow_' plus the eye is the key GeneralArrowScript writes.
                return
                    "\r\n                <td class='image-cell' colspan='3'>\r\n                    <div class='image-container' data-type='arrow' data-id='staticPositionArrow_" +
                    str +
                    "'>\r\n                        <div class='ellipse' style='width: 47px; height: 33.8px;'></div>  \r\n                        <div class='ellipse' style='width: 58.3px; height: 42.8px;'></div>\r\n                        <div class='ellipse' style='width: 68.5px; height: 52px;'></div>\r\n                    </div>\r\n                </td>";
            }
        }


        /// <summary>
        /// Returns five table rows for one eye: settings labels on the left, the small, medium and
        /// large ring results, then the arrow cell and the grid cell.
        /// </summary>
        public string GeneralHTML(MultiPointCheck multiPointCheck, bool right = false)
        {
            _staticPointCheck = multiPointCheck;
            mIsRight = right;
            uint spaceRange = (uint)_staticPointCheck.SpaceRange;
            mQueCount = 0;
            if (BitUtil.GetBit(spaceRange, 1))
            {
                mQueCount += 12;
            }

            if (BitUtil.GetBit(spaceRange, 2))
            {
                mQueCount += 12;
            }

            if (BitUtil.GetBit(spaceRange, 3))
            {
                mQueCount += 12;
            }


            // Fills mSmallStr, mMedStr and mBigStr for the rings present. A ring that is absent
            // keeps whatever the field held before, which is "-" on a fresh instance.
            DealData(spaceRange);
            // Only 0 gives the 0.4 m label; any other value gives 0.8 m.
            string targetDistance = _staticPointCheck.CheckDistance == 0 ? "(0.4m)" : "(0.8m)";
            string eye = mIsRight ? "右眼" : "左眼";
            // 0 and 1 give the first two labels; every other value, including negatives, gives the
            // third.
            string targetSize = _staticPointCheck.TargetSize == 0 ? "小" :
                (_staticPointCheck.TargetSize == 1 ? "中" : "大");
            string checkMode = _staticPointCheck.CheckMode == 0 ? "逐个点" : "多个点";
            string targetStatus = _staticPointCheck.TargetStatus == 0 ? "静止" : "抖动";
            // 0, 1 and 2 map to their own labels, and any other value falls through to "100ms".
            string worseEyeBlink = _staticPointCheck.WorseEyeBlink == 0 ? "不闪" :
                (_staticPointCheck.WorseEyeBlink == 1 ? "300ms" : (_staticPointCheck.WorseEyeBlink == 2
                    ? "200ms"
                    : "100ms"));
            // The suggestion is taken from the field for the eye being built.
            string sug = mIsRight ? multiPointCheck.RightMultiSug : multiPointCheck.MultiSug;
            string script =
                "\r\n            <tr>\r\n                <td rowspan='5'><b>静态知觉视轴多点定位<br>" + targetDistance +
                "</b></td>\r\n                <td>注视眼:" + eye + "</td>";
            // isLeftReference only changes whether the five-row reference cell comes before or
            // after the small-ring cells in the first row.
            if (isLeftReference)
            {
                script +=
                    "\r\n                    <td rowspan='5'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>" +
                    "\r\n                    <td>小环</td><td colspan='2'>" + mSmallStr + "</td>";
            }
            else
            {
                script +=
                    "\r\n                    <td>小环</td><td colspan='2'>" + mSmallStr + "</td>" +
                    "\r\n                    <td rowspan='5'>水平:-6△ ~+3△<br>垂直:-1△ ~+1△</td>";
            }
            // The suggestion cell spans all five rows and is added only when isSuggest is set; the
            // text passes through Tool.SafeValue.
            if (isSuggest)
            {
                script +=
                    "\r\n                    <td rowspan='5'>" +
                    Tool.SafeValue(sug) +
                    "</td>";
            }

            // Row four holds the arrow cell and row five the grid cell. The private overload is
            // called with mIsRight, so both cells use the same eye suffix as the script fragments.
            script +=
                "\r\n                </tr>\r\n                <tr>\r\n                    <td>视标大小:" +
                targetSize + "</td>\r\n                    <td>中环</td><td colspan='2'>" + mMedStr +
                "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>较差眼闪烁:<br>" +
                worseEyeBlink +
                "</td>\r\n                    <td>大环</td><td colspan='2'>" + mBigStr +
                "</td>\r\n                </tr>\r\n                <tr>\r\n                    <td>视标状态:<br>" +
                targetStatus + "</td>\r\n                    " + GeneralHTML(false, mIsRight) +
                "\r\n                </tr>\r\n                 <tr>\r\n                    <td>检查模式:<br>" +
                checkMode + "</td>\r\n                    " + GeneralHTML(true, mIsRight) +
                "\r\n                </tr>";
            return script;
        }

        /// <summary>
        /// Zero gives "0". A positive value gets the "L/R" prefix and a negative value "R/L", with
        /// the absolute value to two decimals; -1.5 gives "R/L1.50".
        /// </summary>
        private string GetVerticalType(float y)
        {
            if (y == 0)
            {
                return "0";
            }
            else if (y > 0)
            {
                return "L/R" + Mathf.Abs(y).ToString("f2");
            }
            else
            {
                return "R/L" + Mathf.Abs(y).ToString("f2");
            }
        }

        /// <summary>
        /// Formats one ring's pair as colored spans ending in "△". Both zero gives a black "0";
        /// when only one value is non-zero, only that value is shown. Example: (h=0.5, v=-2) gives
        /// "-2.00△" followed by " L/R0.50△".
        /// </summary>
        private string getStr(float h, float v)
        {
            if (h == 0 && v == 0)
            {
                return ("<span class='text-black'>0</span>");
            }
            //只有一个值
            if (v == 0)
            {
                // h is always colored against -1..1 and written through GetVerticalType.
                string hColor = Tool.ColorByRange(h, -1, 1);
                return
                    ("<span class='" +
                     hColor +
                     "'>" +
                     GetVerticalType(h) +
                     "△</span>");
            }

            //只有一个值
            if (h == 0)
            {
                // v is always colored against -6..3 and written as a signed number.
                string vColor = Tool.ColorByRange(v, -6, 3);
                if (v > 0)
                {
                    return
                        ("<span class='" +
                         vColor +
                         "'>+" +
                         v.ToString("f2") +
                         "△</span>");
                }
                else
                {
                    return
                        ("<span class='" +
                         vColor +
                         "'>" +
                         v.ToString("f2") +
                         "△</span>");
                }
            }

            //有两个值
            string hColor1 = Tool.ColorByRange(h, -1, 1);
            // The bounds -6..3 for v and -1..1 for h are the same two ranges printed in the
            // reference cell of GeneralHTML.
            string vColor1 = Tool.ColorByRange(v, -6, 3);
            // f2 already gives a minus sign for negatives, so only positives get an explicit "+";
            // 1.234 gives "+1.23".
            string str1 = v > 0 ? ("+" + v.ToString("f2")) : v.ToString("f2");
            return
                ("<span class='" +
                 vColor1 +
                 "'>" +
                 str1 +
                 "△</span>" +
                 "<span class='" +
                 hColor1 +
                 "'> " +
                 GetVerticalType(h) +
                 "△</span>");
        }

        /// <summary>
        /// Order entries, one per point, used as slot indices 0..11 into a ring table.
        /// </summary>
        List<int> mQueList;
        /// <summary>
        /// 12 per ring present, so 0, 12, 24 or 36.
        /// </summary>
        int mQueCount;
        /// <summary>
        /// Point coordinates in x, y pairs for GeneralPointScript; everything in the result array
        /// after the offset pairs.
        /// </summary>
        List<float> dataList;

        /// <summary>
        /// Splits the result array in order: two leading values this class skips, one (h, v) pair
        /// per present ring, mQueCount order entries, 2 × mQueCount offsets, then dataList. With
        /// bits 1 and 3 set it reads the large-ring pair at 4 and 5, mPosIndex is 6, mQueList is
        /// 6..29, mPos_ is 30..77 and dataList is 78 to the end.
        /// </summary>
        private void DealData(uint spaceRange)
        {
            mQueList = new List<int>();
            mPos_ = new List<float>();
            dataList = new List<float>();
            List<float> result = new List<float>();
            // The right eye reads Rightresult and the left eye reads Result; each must be a JSON
            // array of numbers.
            if (mIsRight)
            {
                result =
                    JsonConvert.DeserializeObject<List<float>>(_staticPointCheck
                        .Rightresult);
            }
            else
            {
                result =
                    JsonConvert.DeserializeObject<List<float>>(_staticPointCheck
                        .Result);
            }

            // Pairs are packed with no gaps in small, medium, large order, so a ring's pair
            // position depends on which rings before it are present. mPosIndex is 2 plus 2 per
            // ring.
            if (BitUtil.GetBit(spaceRange, 1))
            {
                mSmallStr = getStr(result[2], result[3]);
                if (BitUtil.GetBit(spaceRange, 2))
                {
                    mMedStr = getStr(result[4], result[5]);
                    if (BitUtil.GetBit(spaceRange, 3))
                    {
                        mBigStr = getStr(result[6], result[7]);
                        mPosIndex = 8;
                    }
                    else
                    {
                        mPosIndex = 6;
                    }
                }
                else
                {
                    if (BitUtil.GetBit(spaceRange, 3))
                    {
                        mBigStr = getStr(result[4], result[5]);
                        mPosIndex = 6;
                    }
                    else
                    {
                        mPosIndex = 4;
                    }
                }
            }
            else
            {
                if (BitUtil.GetBit(spaceRange, 2))
                {
                    mMedStr = getStr(result[2], result[3]);
                    if (BitUtil.GetBit(spaceRange, 3))
                    {
                        mBigStr = getStr(result[4], result[5]);
                        mPosIndex = 6;
                    }
                    else
                    {
                        mPosIndex = 4;
                    }
                }
                else
                {
                    if (BitUtil.GetBit(spaceRange, 3))
                    {
                        mBigStr = getStr(result[2], result[3]);
                        mPosIndex = 4;
                    }
                }
            }

            // Casting to int truncates, so an order value stored as 3.0 becomes slot 3.
            for (int i = mPosIndex; i < mQueCount + mPosIndex; i++)
            {
                mQueList.Add((int)result[i]);
            }

            // Needs the result array to hold at least 3 × mQueCount + mPosIndex values, or
            // indexing throws ArgumentOutOfRangeException.
            for (int i = mQueCount + mPosIndex; i < mQueCount * 3 + mPosIndex; i++)
            {
                mPos_.Add(result[i]);
            }

            // Whatever remains goes to dataList; GeneralPointScript expects at least 2 × mQueCount
            // entries here.
            for (int i = mQueCount * 3 + mPosIndex; i < result.Count; i++)
            {
                dataList.Add(result[i]);
            }
        }

        /// <summary>
        /// Per-point offset pairs stored vertical then horizontal; GeneralArrowScript turns each
        /// pair into length and angle.
        /// </summary>
        private List<float> mPos_;
        /// <summary>
        /// The check last passed to a public method; DealData reads its result strings from here.
        /// </summary>
        private IxriTro.WinCheckup.MultiPointCheck _staticPointCheck;
        /// <summary>
        /// HTML for each ring's result, set by DealData through getStr and shown in the ring rows
        /// of GeneralHTML.
        /// </summary>
        string mSmallStr = "-";
        string mMedStr = "-";
        string mBigStr = "-";
        /// <summary>
        /// Start of the order entries in the result array: 2 plus 2 per present ring.
        /// </summary>
        private int mPosIndex;
        /// <summary>
        /// Picks the right-eye result, the 0.1 scale sign and the "right" suffix; each public
        /// method sets it from its argument.
        /// </summary>
        private bool mIsRight;
    }
}
