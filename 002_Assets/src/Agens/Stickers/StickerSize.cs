/*
 * Serializable sticker size choices: small, medium or large, numbered from zero.
 */
namespace Agens.Stickers
{
    [System.Serializable]
    public enum StickerSize
    {
        Small = 0,
        Medium = 1,
        Large = 2,
    }
}
