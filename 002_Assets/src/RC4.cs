/// <summary>
/// Applies RC4. Key scheduling mixes pwd into a 256-entry permutation, then each data byte is XORed
/// with the next keystream byte. State is rebuilt on every call, so equal inputs give equal output.
/// </summary>
public class RC4
{

    public static byte[] Encrypt(byte[] pwd, byte[] data)
    {
        int a,b,c,d,k;
        int[] box = new int[256];
        int[] Key = new int[256];
        byte[] cipher = new byte[data.Length];

        for (b = 0; b < 256; b++)
        {
            // pwd repeats cyclically over 256 slots; an empty pwd throws DivideByZeroException.
            Key[b] = pwd[b % pwd.Length];
            box[b] = b;
        }

        c=b=0;

        for (b = 0; b < 256; b++)
        {
            c = (c + box[b] + Key[b]) % 256;
            k = box[b];
            box[b] = box[c];
            box[c] = k;
        }
        
        k=d=c=a=0;
        for (b = 0; b < data.Length; b++)
        {
            a++;
            a %= 256;
            c += box[a];
            c %= 256;
            k = box[a];
            box[a] = box[c];
            box[c] = k;
            d = box[(box[a] + box[c]) % 256];
            cipher[b] = (byte)(data[b] ^ d);
        }
        return cipher;
    }

    public static byte[] Decrypt(byte[] pwd, byte[] data)
    {
       // XOR with the same keystream undoes itself, so decryption is the same call.
       return Encrypt(pwd, data);
    }
}
