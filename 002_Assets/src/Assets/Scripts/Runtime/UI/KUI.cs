/*
 * Tracks which sprite atlases UI objects still reference, using a sweep that is spread over
 * several calls. SpriteBook stores each object's latest atlas in imageAtlas and queues the object
 * once in a KList. GC drains that list a few entries per call, carries objects that still name an
 * atlas into the second list, marks their atlas in whiteAtlas, and drops entries with an empty
 * atlas. Swap exchanges the two lists and empties whiteAtlas, so after a Swap, IsInUse reports an
 * atlas only once GC or RecordSprAtlas has marked it again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace daldarel.ui
{
    /// <summary>
    /// Push reuses slots below idx before growing the backing list, so the storage is kept across
    /// Reset calls and only the live count is rewound.
    /// </summary>
    class KList
    {
        private List<GameObject> data = new List<GameObject>(100);
        private int idx = 0;
        private int iterator = 0;

        public void Push(GameObject img)
        {
            if (idx < data.Count)
            {
                data[idx] = img;
            }
            else
            {
                data.Add(img);
            }

            ++idx;
        }

        public void Reset()
        {
            idx = 0;
            iterator = 0;
        }

        public bool Next(out GameObject ret)
        {
            if (iterator < idx)
            {
                ret = data[iterator];
                // Each slot is cleared as it is read, so a drained list keeps no references to
                // objects.
                data[iterator] = null;
                iterator++;
                return true;
            }

            ret = null;
            return false;
        }
    }

    class SpriteBook
    {
        private KList gcList1 = new KList();
        private KList gcList2 = new KList();
        // Image => AtlasName
        private HashSet<string> whiteAtlas = new HashSet<string>();
        private Dictionary<GameObject, string> imageAtlas = new Dictionary<GameObject, string>();

        public void Swap()
        {
            var tmp = this.gcList1;
            this.gcList1 = this.gcList2;
            this.gcList2 = tmp;
            // After the exchange, gcList2 is the list that GC had drained, so resetting it gives
            // an empty target for the next sweep.
            gcList2.Reset();
            whiteAtlas.Clear();
        }

        public bool GC(int step)
        {
            {
                GameObject img;
                for (int i = 0; i < step; ++i)
                {
                    if (!gcList1.Next(out img))
                    {
                        // Already reach the end of the list
                        return true;
                    }

                    // A destroyed Unity object compares equal to null here, so its stale key is
                    // removed from imageAtlas and it is not carried forward.
                    if (img == null)
                    {
                        // pattern error: destroyed before GC
                        imageAtlas.Remove(img);
                        continue;
                    }

                    var atlas = imageAtlas[img];
                    if (!string.IsNullOrEmpty(atlas))
                    {
                        gcList2.Push(img);
                        whiteAtlas.Add(atlas);
                    }
                    else
                    {
                        imageAtlas.Remove(img);
                    }
                }
            }
            // false means step entries were handled and more remain; true is returned only when
            // the list runs out.
            return false;
        }

        // if atlas == null, it means previous img doesn't need holding
        public void RecordSprAtlas(GameObject img, string atlas)
        {
            // An empty atlas only blanks an entry that is already known, so the next GC drops it;
            // an unknown object is ignored.
            if (string.IsNullOrEmpty(atlas))
            {
                if (imageAtlas.ContainsKey(img))
                {
                    imageAtlas[img] = "";
                }
                return;
            }
            // Only Add once when atlas updated
            if (!imageAtlas.ContainsKey(img))
            {
                gcList1.Push(img);
            }

            imageAtlas[img] = atlas;
            whiteAtlas.Add(atlas);
        }

        public bool IsInUse(string atlas)
        {
            return whiteAtlas.Contains(atlas);
        }
    }
}
