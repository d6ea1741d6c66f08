using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Stores progress as XML, AES-encrypted and Base64-encoded, in the file at
/// TheGameConfig.DATA_PATH. Mute flags are kept separately in PlayerPrefs.
/// </summary>
public class TheDataStorage : MonoBehaviour
{
    /// <summary>
    /// Chuỗi bí mật để mã hoá dữ liệu
    /// </summary>
    private static readonly string PrivateKey = "YOUR_PRIVATE_KEY_HERE";
    public static TheDataStorage Instance;
    public ThePlayerData _dataReader;
    private ThePlayerData _dataSave = new ThePlayerData();

    private void Awake()
    {
        // Init runs straight away and both its paths read ThePlayerManager.Instance, so that
        // instance must already be set. A copy made by a later load of the same scene gives way
        // to the kept one.
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(this.gameObject);
        Init();
    }
    /// <summary>
    /// Init data 1 lần duy nhất đầu game
    /// </summary>
    public void Init()
    {
        // On first run there is no file, so the current in-memory progress is written to create
        // one.
        if (File.Exists(TheGameConfig.DATA_PATH))
        {
            //read data in file
            READ_DATA();
        }
        else
        {
            SAVE_DATA();
        }
    }

    #region Encrypt / Decrypt
    /// <summary>
    /// Mã hoá chuỗi
    /// </summary>
    /// <param name="toEncrypt"></param>
    /// <returns></returns>
    private static string EncryptData(string toEncrypt)
    {
        var toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);
        //RijndaelManaged object used for AES algorithm
        var objrijndaelManaged = CreateRijndaelManaged();
        //Makes stream of encrypted data

        var objtransform = objrijndaelManaged.CreateEncryptor();
        var encryptArray = objtransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
        // Base64 turns the ciphertext into text for WriteLine. 32 bytes become 44 characters.
        return Convert.ToBase64String(encryptArray, 0, encryptArray.Length);
    }
    /// <summary>
    /// Giải mã chuỗi
    /// </summary>
    /// <param name="toDecrypt"></param>
    /// <returns></returns>
    private static string DecryptData(string toDecrypt)
    {
        // The trailing newline from WriteLine is whitespace, which Convert.FromBase64String
        // ignores.
        var toDecryptArray = Convert.FromBase64String(toDecrypt);
        //RijndaelManaged object used for AES algorithm
        var objrijndaelManaged = CreateRijndaelManaged();
        var objtransform = objrijndaelManaged.CreateDecryptor();
        var decryptArray = objtransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
        return Encoding.UTF8.GetString(decryptArray);
    }
    /// <summary>
    /// Hàm hỗ trợ mã hoá
    /// </summary>
    /// <returns></returns>
    private static RijndaelManaged CreateRijndaelManaged()
    {
        var keyArray = Encoding.UTF8.GetBytes(PrivateKey);
        var obj = new RijndaelManaged();
        var newKeysArray = new byte[16];
        // Only the first 16 key bytes are used, which gives AES-128. A key shorter than 16 UTF-8
        // bytes makes Array.Copy throw.
        Array.Copy(keyArray, 0, newKeysArray, 0, 16);

        obj.Key = newKeysArray;
        // ECB takes no IV, so the key alone decrypts the file. PKCS7 pads to 16-byte blocks, so 20
        // bytes of XML encrypt to 32.
        obj.Mode = CipherMode.ECB;
        obj.Padding = PaddingMode.PKCS7;
        return obj;
    }
    #endregion

    public void SAVE_DATA()
    {
        // Does nothing when called before Awake has set Instance.
        if (!Instance)
            return;

        //save data in _dataSave

        _dataSave.LIST_PLAYER_MONEY.Clear();
        // The list is cleared and refilled, so repeated saves never accumulate entries.
        for(int i = 0 ; i < ThePlayerManager.Instance.LIST_PLAYER_MONEY.Count; i++)
        {
            _dataSave.LIST_PLAYER_MONEY.Add(ThePlayerManager.Instance.LIST_PLAYER_MONEY[i]);
        }
        _dataSave.MAX_CURRENT_PLAYER_LEVEL = ThePlayerManager.Instance.m_iMaxCurrentLevel;
        
        //write data in file
        XmlSerializer serializer = new XmlSerializer(typeof(ThePlayerData));
        using (MemoryStream memStream = new MemoryStream())
        {
            //Serialize data
            serializer.Serialize(memStream, _dataSave);
            memStream.Flush();
            // Rewinds the stream so the reader gets the XML just serialized.
            memStream.Position = 0;
            //Read data
            using (StreamReader streamReader = new StreamReader(memStream))
            {
                string strXml = streamReader.ReadToEnd();
                //Write file
                using (FileStream fileWrite = new FileStream(TheGameConfig.DATA_PATH, FileMode.Create))
                using (StreamWriter streamWriter = new StreamWriter(fileWrite))
                {
                    // FileMode.Create truncates, so each save rewrites the whole file.
                    streamWriter.WriteLine(EncryptData(strXml));
                }
            }
        }
        Debug.Log("SAVE DONE");
    }
    public void READ_DATA()
    {
        // A file that is not valid Base64, fails to decrypt or fails to deserialize throws from
        // this method.
        using (StreamReader streamReader = new StreamReader(TheGameConfig.DATA_PATH))
        {
            string strEncrypt = streamReader.ReadToEnd();
            string strXml = DecryptData(strEncrypt);
            MemoryStream memStream = new MemoryStream();
            // AutoFlush pushes the text into memStream before it is rewound and read.
            using (StreamWriter streamWriter = new StreamWriter(memStream) { AutoFlush = true })
            {
                streamWriter.WriteLine(strXml);
                memStream.Position = 0;
                XmlSerializer serializer = new XmlSerializer(typeof(ThePlayerData));
                _dataReader = serializer.Deserialize(memStream) as ThePlayerData;
            }
        }
        //apply data
        ThePlayerManager.Instance.LIST_PLAYER_MONEY.Clear();
        // Saved progress replaces the in-memory list; it is not merged with it.
        for(int i = 0; i< _dataReader.LIST_PLAYER_MONEY.Count; i++)
        {
            ThePlayerManager.Instance.LIST_PLAYER_MONEY.Add(_dataReader.LIST_PLAYER_MONEY[i]);
        }

        ThePlayerManager.Instance.m_iMaxCurrentLevel = _dataReader.MAX_CURRENT_PLAYER_LEVEL;
    }
    /// <summary>
    /// Xoá file dữ liệu
    /// </summary>
    public void ResetGame()
    {
        try
        {
            // Only the file is removed. In-memory progress remains, and the next SAVE_DATA writes
            // it back.
            File.Delete(TheGameConfig.DATA_PATH);
        }
        catch
        {
            Debug.Log("Cant delete!");
        }
    }
    public bool isMusicMute()
    {
        string strStatus = PlayerPrefs.GetString("MUSIC");
        // A missing key counts as not muted. Any value other than "on" counts as muted.
        if (strStatus.Equals(string.Empty) || strStatus.Equals("on"))
        {
            return false;
        }
        else
            return true;
    }
    public bool isSoundMute()
    {
        string strStatus = PlayerPrefs.GetString("SOUND");
        if (strStatus.Equals(string.Empty) || strStatus.Equals("on"))
        {
            return false;
        }
        else
            return true;
    }
    public void SaveMusic(bool isMute)
    {
        // The argument is the mute flag, so true stores "off".
        if (isMute == true)
        {
            PlayerPrefs.SetString("MUSIC", "off");
        }
        else
        {
            PlayerPrefs.SetString("MUSIC", "on");
        }
    }
    public void SaveSound(bool isMute)
    {
        if (isMute == true)
        {
            PlayerPrefs.SetString("SOUND", "off");
        }
        else
        {
            PlayerPrefs.SetString("SOUND", "on");
        }
    }
}
