/*
 * Extends Image with an overridable Initialize hook and two ways to start loading a sprite from a
 * URL in the background. It also adds a Visible flag tied to the GameObject and the size of the
 * current sprite's texture.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    public class ImageWrapper : Image
    {
        public virtual void Initialize()
        {
        }
        public void LoadImage(string imgUrl)
        {
            Assets.Script.UIComponent.ext.ImageLoader.SetAsyncImage(this, imgUrl);
        }

        public void LoadImage2(string imgUrl, string catetory)
        {
            daldarel.ui.ImageLoader2.SetAsyncImage(this, imgUrl, catetory);
        }
        public bool Visible
        {
            get
            {
                return this.gameObject.activeSelf;
            }
            set
            {
                this.gameObject.SetActive(value);
            }
        }

        /// <summary>
        /// Reads the size of the whole texture behind the sprite, not the sprite's own rect, and
        /// needs a sprite to be assigned.
        /// </summary>
        public float TexWidth
        {
            get
            {
                return this.sprite.texture.width;
            }
        }
        public float TexHeight
        {
            get
            {
                return this.sprite.texture.height;
            }
        }
    }
}
