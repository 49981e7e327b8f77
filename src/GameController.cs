/*
 * Runs one level of a word puzzle. Start reads the level's line from a text asset and shows its
 * picture. It then builds one box per letter of the word, with the first letter already filled in,
 * and sixteen letter tiles in two rows of eight. Update turns a tap into an action by splitting
 * the hit object's name on '_': three parts mean a tile (letter, row, column) and two mean a box
 * (letter, index). Placing or removing a letter must update bFill, currIndex, letterInstArr,
 * optInstArr and optsetLst together. When every box is filled, the typed answer is compared with
 * the word and a success or failure panel appears after a delay; touchAllowed blocks taps while a
 * panel is open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public GameObject bgLetter, bgOptLetter, centerImgPrefab, bgPrefab, canvas;
    public GameObject borderPrefab, borderImgPrefab; 

    public TextAsset texAsset;
    public Text txtLevel, txtHint;
    public GameObject canvasSS, canvasFalse, canvasHintReward, canvasGuide;

    /// <summary>
    /// Lowercase source for filler letters; CopyAlphabet upper-cases them so they compare equal to
    /// the upper-cased word letters.
    /// </summary>
    string[] alphabet = new string[] { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };

    /// <summary>
    /// World positions of the answer boxes, one per letter, from CalPos; the focus marker is placed
    /// at these positions as well.
    /// </summary>
    Vector2[] gPosArr;
    /// <summary>
    /// Tile positions indexed [row, column]; row 0 is the lower row on screen.
    /// </summary>
    Vector2[,] gOptPosArr;
    string currWord;

    GameObject focusInst;
    /// <summary>
    /// bFill[i] is true while box i holds a letter; no handler clears index 0, so the first letter
    /// stays given.
    /// </summary>
    bool[] bFill;

    GameObject[] letterInstArr;

    /// <summary>
    /// Set to the first instance in Awake; any later instance destroys its own GameObject.
    /// </summary>
    public static GameController Inst;

    /// <summary>
    /// Pixel widths of one box and one tile, written through ref by CalPos and CalOptPos and used
    /// by InstGO to scale sprites.
    /// </summary>
    float gDesignWidth = 1;
    float gOptDW = 1;

    /// <summary>
    /// The focused box, where the next tapped tile goes; it starts at 1 because box 0 is prefilled.
    /// </summary>
    int currIndex = 1;
    bool touchAllowed = true;

    /// <summary>
    /// One OPT_SET per placed tile, holding its row i, column j and the box fillPos it went into,
    /// so ResetLetter can show that same tile again.
    /// </summary>
    List<OPT_SET> optsetLst = new List<OPT_SET>(); 

    /// <summary>
    /// Sixteen tile letters in row-major order, read as k = i * 8 + j when the tiles are built.
    /// </summary>
    List<string> optLetterLst = new List<string>(); //nam gom ca dap an dung
    GameObject[,] optInstArr = new GameObject[2, 8];



    void Awake()
    {
        Application.targetFrameRate = 60;
        // Half-height in world units is Screen.height / 200, so the whole view is Screen.height /
        // 100 units tall; a 1920 px screen gives a size of 9.6.
        Camera.main.orthographicSize = (float)Screen.height / 100 / 2;

        if (Inst == null)
        {
            Inst = this;
        }
        else if (Inst != this)
        {
            Destroy(gameObject);
        }

    }

    // Start is called before the first frame update
    void Start()
    {
        int currLevel = Common.GetInt(Common.CURR_LEVEL);
        // A saved level at or past Common.MAX_LEVEL wraps back to 0 and is saved again.
        if(currLevel >= Common.MAX_LEVEL)
        {
            currLevel = 0;
            Common.SetInt(Common.CURR_LEVEL, currLevel);
        }

        // On the first play the player gets 5 hints, and the guide panel blocks taps until
        // BtnGotIt.
        if(Common.GetInt(Common.FIRST_PLAY) == 0)
        {
            Common.SetInt(Common.NUM_HINT, 5);
            Common.SetInt(Common.FIRST_PLAY, 1);

            canvasGuide.SetActive(true);
            touchAllowed = false; 
        }

        UpdateText(txtLevel, "LEVEL " + (currLevel + 1).ToString());
        UpdateHintVal(); 


        // Field 0 of the level line is the word and field 1 is the picture name loaded from
        // Resources/Src_img.
        string[] wordParts = GetCurrLevelInfo(currLevel); //{a,b c d e} với a là word, b là tên file, cde phần còn lại có thể bỏ hoặc xài sau này 
        currWord = wordParts[0].ToUpper();

        string imgName = wordParts[1].ToLower(); 

        Sprite _imgSprite = Resources.Load<Sprite>("Src_img/" + imgName);
        centerImgPrefab.GetComponent<SpriteRenderer>().sprite = _imgSprite;

      


        float logoW_H_ratio = 0.52f;
        // Screen.height / canvas height converts canvas units to pixels. The picture centre sits
        // 150 canvas units below the top, less half the picture height (0.52 × width / 2). For
        // 1080x1920 with a 1920-unit canvas: 1920 - 150 - 280.8 = 1489.2.
        float imgY = (Screen.height - 100 * (Screen.height / canvas.GetComponent<RectTransform>().rect.height) * 1.5f) - logoW_H_ratio * Screen.width / 2;
        // The background is as high as the picture plus 75 canvas units, so it frames the picture.
        InstBg(bgPrefab, 0.5f * Screen.width, imgY, logoW_H_ratio * Screen.width + (100 * (Screen.height / canvas.GetComponent<RectTransform>().rect.height) * 0.75f));
        GameObject logoImgInst = InstGO(centerImgPrefab, Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 0.5f, imgY)), logoW_H_ratio * Screen.width);
        logoImgInst.GetComponent<SpriteRenderer>().sortingOrder = 500; //tam hien thi giua screen 

        int wordLen = currWord.Length;
        optLetterLst = GetOptLetterLst(currWord);

        bFill = new bool[wordLen];
        for (int i = 0; i < wordLen; i++)
        {
            if (i == 0)
            {
                bFill[i] = true;
            }
            else
            {
                bFill[i] = false;
            }
        }

        letterInstArr = new GameObject[wordLen];

        float topY = imgY - logoW_H_ratio * Screen.width * 0.56f;
        gPosArr = CalPos(wordLen, topY, ref gDesignWidth);

        for (int i = 0; i < wordLen; i++)
        {
            string letter = String.Empty;
            if (i == 0)
            {
                letter = currWord[0].ToString().ToUpper();
            }
            // Filled boxes are named "letter_index" and empty ones "_index"; splitting an empty
            // box's name gives an empty letter, which Update treats as a focus tap.
            letterInstArr[i] = InstGO(bgLetter, gPosArr[i], gDesignWidth, MakeAName(letter, i), letter, Common.LETTER_ZORDER);
        }

        //------------
        float bottomY = 120 * (Screen.height / canvas.GetComponent<RectTransform>().rect.height);
        // Tile rows begin 120 canvas units above the bottom of the screen.
        gOptPosArr = CalOptPos(8, bottomY, ref gOptDW);

        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 8; j++)
            {
                int k = i * 8 + j;
                // Needs sixteen letters in optLetterLst, which GetOptLetterLst pads up to.
                optInstArr[i, j] = InstGO(bgOptLetter, gOptPosArr[i, j], gOptDW, MakeAName(optLetterLst[k], i, j), optLetterLst[k], Common.LETTER_ZORDER);
            }
        }

        // The first marker goes on box 1, the initial currIndex.
        InstFocus();

        Common.CreateAds(); 
        Debug.Log((currLevel + 1).ToString() + " - " + currWord);
    }

    void InstBg(GameObject _go, float x, float y, float height)
    {
        Vector2 pos = Camera.main.ScreenToWorldPoint(new Vector2(x, y));

        GameObject instGO = GameObject.Instantiate(_go, pos, Quaternion.identity);
        // Width is scaled to 99% of the screen and height to the given pixel height, each divided
        // by the sprite's pixel size.
        float localW = Screen.width * 0.99f / instGO.GetComponent<SpriteRenderer>().sprite.rect.width;
        float localH = height / instGO.GetComponent<SpriteRenderer>().sprite.rect.height;
        instGO.transform.localScale = new Vector2(localW, localH);
    }

    string MakeAName(string _letter, int i)
    {
        return _letter + "_" + i.ToString();
    }
    string MakeAName(string _letter, int i, int j)
    {
        return _letter + "_" + i.ToString() + "_" + j.ToString();
    }

    /// <summary>
    /// Takes the word's letters, then draws random fillers, each removed from the pool so none
    /// repeats, until there are sixteen, then shuffles. For "CAT", 13 fillers come from the 23
    /// letters left in the pool.
    /// </summary>
    List<string> GetOptLetterLst(string word)
    {
        List<string> optLetterLst = new List<string>();
        for (int i = 0; i < word.Length; i++)
        {
            optLetterLst.Add(word[i].ToString().ToUpper());
        }

        List<string> alphLst = CopyAlphabet(alphabet);

        for (int i = 0; i < word.Length; i++)
        {
            RemoveStrFromLst(alphLst, optLetterLst[i]);
        }

        // Sixteen is the tile count, two rows of eight.
        int rem = 16 - optLetterLst.Count;
        for (int i = 0; i < rem; i++)
        {
            int rndIndex = RndInt(0, alphLst.Count);
            optLetterLst.Add(alphLst[rndIndex]);
            alphLst.RemoveAt(rndIndex);
        }

        //trộn 
        MessALst(optLetterLst);

        return optLetterLst;
    }

    /// <summary>
    /// Swaps random pairs Count × 0.75 times (12 swaps for 16 letters); a pair can hit the same
    /// index, which leaves that step with no effect.
    /// </summary>
    void MessALst(List<string> lst)
    {
        for (int i = 0; i < lst.Count * 0.75f; i++)
        {
            int rnd1 = RndInt(0, lst.Count), rnd2 = RndInt(0, lst.Count);
            string temp = lst[rnd1];
            lst[rnd1] = lst[rnd2];
            lst[rnd2] = temp;
        }
    }

    /// <summary>
    /// Removes the first entry equal to s; when none matches, removeIndex keeps 0 and entry 0 is
    /// removed.
    /// </summary>
    void RemoveStrFromLst(List<string> lst, string s)
    {
        int removeIndex = 0;
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i] == s)
            {
                removeIndex = i;
                break;
            }
        }
        lst.RemoveAt(removeIndex);
    }

    List<string> CopyAlphabet(string[] _alp)
    {
        List<string> cp = new List<string>();
        for(int i = 0; i < _alp.Length; i++)
        {
            cp.Add(_alp[i].ToUpper()); 
        }
        return cp; 
    }

    /// <summary>
    /// The int overload of Random.Range excludes end, so RndInt(0, Count) always gives a valid
    /// index.
    /// </summary>
    int RndInt(int start, int end)
    {
        return UnityEngine.Random.Range(start, end);
    }

    void Update()
    {
        if(touchAllowed)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector2 rayOrigin = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // A zero direction means the ray only picks the 2D collider lying under the tap
                // point.
                RaycastHit2D hit = Physics2D.Raycast(rayOrigin, Vector2.zero);
                if (hit)
                {
                    string objName = hit.transform.name;
                    if (objName != null)
                    {
                        string[] parts = objName.Split('_');

                        if (parts.Length == 3)
                        {
                            Common.ClickSound();

                            string letter = parts[0];
                            int i1 = int.Parse(parts[1]);
                            int i2 = int.Parse(parts[2]);

                            SetLetter(letter, i1, i2);
                        }
                        else if (parts.Length == 2)
                        {
                            Common.ClickSound();

                            string letter = parts[0];
                            int ind = int.Parse(parts[1]);

                            // Box 0 holds the given letter and ignores taps.
                            if (ind > 0) //khong touch Letter_0
                            {
                                // A tap on a filled box clears it; a tap on an empty box moves the
                                // focus to it.
                                if (letter != string.Empty)
                                {
                                    ResetLetter(letter, ind);
                                }
                                else
                                {
                                    SetFocus(ind);
                                }
                            }

                        }

                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Moves the marker without checking bFill; Update calls it only for empty boxes.
    /// </summary>
    void SetFocus(int _i)
    {
        currIndex = _i;
        DestroyFocus();
        InstFocus();
    }

    /// <summary>
    /// Empties the box, focuses it, then finds the OPT_SET that filled it, drops that record and
    /// shows its tile again.
    /// </summary>
    void ResetLetter(string _letter, int _i)
    {

        currIndex = _i;

        //hiển thị lại letter chọn
        letterInstArr[currIndex].GetComponentInChildren<TextMeshPro>().text = string.Empty;
        // Restoring the "_index" name makes the next tap on this box count as empty.
        letterInstArr[currIndex].name = "_" + _i.ToString();

        bFill[currIndex] = false;

        DestroyFocus();
        InstFocus();

        //tìm vị trí ứng với 
        int rmInd = 0;
        // Every box filled through SetLetter has exactly one record, so a match is found for boxes
        // Update lets through.
        for (int i = 0; i < optsetLst.Count; i++)
        {
            if (optsetLst[i].fillPos == _i)
            {
                rmInd = i;
                break;
            }
        }
        OPT_SET os = optsetLst[rmInd];
        optsetLst.RemoveAt(rmInd);

        optInstArr[os.i, os.j].SetActive(true);
    }

    

    /// <summary>
    /// Puts the tile's letter into the focused box, hides the tile and records the pair, and returns
    /// whether it did: with every box filled there is no focused box. Once every box is filled, taps
    /// stay blocked until BtnContinue or the next scene load.
    /// </summary>
    bool SetLetter(string _letter, int _i, int _j)
    {
        if (bFill[currIndex])
        {
            return false;
        }
        Debug.Log(_letter + " - " + _i + " - " + _j);

        //ẩn option đã chọn
        optInstArr[_i, _j].SetActive(false);

        //hiển thị letter chọn
        letterInstArr[currIndex].GetComponentInChildren<TextMeshPro>().text = _letter;
        // The new name lets a later tap on this box reach ResetLetter.
        letterInstArr[currIndex].name = MakeAName(_letter, currIndex);

        bFill[currIndex] = true;

        //add index vào queue
        optsetLst.Add(new OPT_SET(_i, _j, currIndex));

        // The marker is removed before the next box is chosen, so only one marker exists at a
        // time.
        DestroyFocus(); 

        //nếu điền đầy -> đủ xài -> check
        if (FillAll())
        {
            touchAllowed = false;
            if (CheckFinish())
            {
                Debug.Log("Done");
                StartCoroutine(GameSuccess(1.5f));
            }
            else
            {
                Debug.Log("False");
                StartCoroutine(GameFalse(.5f)); 
            }
        }
        else
        {
            // SetNextFocus makes a new marker, which pairs with the DestroyFocus above.
            SetNextFocus();
        }

        return true;
    }

    /// <summary>
    /// Joins the text of every box, box 0 included; both sides are upper case, so the match is
    /// exact.
    /// </summary>
    bool CheckFinish()
    {
        string currAns = string.Empty; 
        for(int i = 0; i < letterInstArr.Length; i++)
        {
            currAns += letterInstArr[i].GetComponentInChildren<TextMeshPro>().text;
        }

        return currAns == currWord;
    }

    bool FillAll()
    {
        for (int i = 0; i < bFill.Length; i++)
        {
            if (!bFill[i])
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Picks the first empty box from the left, not the one after the current box. With boxes 0, 1
    /// and 3 of five filled, the focus goes to 2; SetLetter only calls this when a box is empty.
    /// </summary>
    void SetNextFocus()
    {
        int nextVal = 1;
        for (int i = 0; i < bFill.Length; i++)
        {
            if (!bFill[i])
            {
                nextVal = i;
                break;
            }
        }

        currIndex = nextVal;
        InstFocus();
    }

    void InstFocus()
    {
        // Each call makes a new marker object, so callers run DestroyFocus first.
        focusInst = InstGO(borderPrefab, gPosArr[currIndex], gDesignWidth);
        focusInst.GetComponent<SpriteRenderer>().sortingOrder = Common.LETTER_ZORDER + 1; //luon trên letters 
    }

    void DestroyFocus()
    {
        if (focusInst != null)
        {
            Destroy(focusInst);
        }
    }

    IEnumerator GameFalse(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Common.WrongSound(); 

        canvasFalse.SetActive(true); 

    }

    /// <summary>
    /// Saves the next level before showing the panel, so when BtnNext reloads the scene, Start
    /// loads that level.
    /// </summary>
    IEnumerator GameSuccess(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Common.RightSound();

        int currLevel = Common.GetInt(Common.CURR_LEVEL) + 1; 
        Common.SetInt(Common.CURR_LEVEL, currLevel);

        canvasSS.SetActive(true); 

        StartCoroutine(ShowAds(.15f)); 

    }

    /// <summary>
    /// The box width is the screen width less a 2% margin, split by the letter count and capped at
    /// 100 px per 750 px of width; a capped row is centred. At 750 px with 5 letters the width is
    /// capped to 100 and left = 117.5, so centres run from 175 to 575.
    /// </summary>
    Vector2[] CalPos(int length, float top, ref float _dw)
    {
        Vector2[] result = new Vector2[length];
        float bonus = Screen.width * 0.02f; //each side 
        float left = 0;

        float lWidth = (Screen.width - bonus) / length;

        float maxLWidth = 100 * ((float)Screen.width / 750); //width max mac dinh 
        if(lWidth > maxLWidth)
        {
            lWidth = maxLWidth;
            left = (Screen.width - bonus - length * lWidth) / 2;
        }

        _dw = lWidth; 

        float pY = top - lWidth;
        float pX = bonus / 2 + left - lWidth / 2;
        for (int i = 0; i < length; i++)
        {
            pX = pX + lWidth;
            result[i] = Camera.main.ScreenToWorldPoint(new Vector2(pX, pY));
        }

        return result;
    }

    /// <summary>
    /// Tile width is Screen.width / 10 in integer division, with nine equal gaps. At 1080 px: width
    /// 108, gap 24, centres from 78 to 1002, leaving 24 px margins; the second row sits one width
    /// plus one gap above the first.
    /// </summary>
    Vector2[,] CalOptPos(int row_length, float bottom, ref float _dw) //_dw la return value 
    {
        Vector2[,] result = new Vector2[row_length, row_length];

        float lWidth = (Screen.width) / (row_length + 2);
        float gap = (Screen.width - row_length * lWidth) / (row_length + 1);

        float pY = bottom - lWidth / 2; 

        _dw = lWidth; 

        for (int i = 0; i < 2; i++)
        {
            pY = pY + lWidth + gap;
            float pX = -lWidth / 2;

            for (int j = 0; j < row_length; j++)
            {
                pX = pX + gap + lWidth;

                result[i, j] = Camera.main.ScreenToWorldPoint(new Vector2(pX, pY));
            }
        }


        return result;
    }

    GameObject InstGO(GameObject _go, Vector2 pos, float _dw)
    {
        //instantiate boardImg
        GameObject instGO = GameObject.Instantiate(_go, pos, Quaternion.identity);
        // Uniform scale that makes the sprite's pixel width match _dw.
        float localScale = _dw / instGO.GetComponent<SpriteRenderer>().sprite.rect.width;
        instGO.transform.localScale = new Vector2(localScale, localScale);

        return instGO; 
    }
    GameObject InstGO(GameObject _go, Vector2 pos, float _dw, string _name, string _letter, int zOrder)
    {
        GameObject instGO = InstGO(_go, pos, _dw);

        instGO.name = _name;
        instGO.GetComponentInChildren<TextMeshPro>().text = _letter;
        instGO.GetComponent<SpriteRenderer>().sortingOrder = zOrder;
        // The letter text draws one order above its own tile or box.
        instGO.GetComponentInChildren<TextMeshPro>().sortingOrder = zOrder + 1;

        return instGO;
    }

    void UpdateHintVal()
    {
        int hints = Common.GetInt(Common.NUM_HINT);

        UpdateText(txtHint, "HINTS(" + hints.ToString() + ")");
    }

    public void BtnHints()
    {
        Common.ClickSound(); 
        // A hint is spent only while the stored count is above zero, and only when it fills a box.
        int hints = Common.GetInt(Common.NUM_HINT);
        if(hints > 0 && DoHint())
        {
            hints--; 
            Common.SetInt(Common.NUM_HINT, hints);
            UpdateHintVal(); 
        }
    }

    /// <summary>
    /// Fills the focused box with a visible tile showing the right letter and returns whether it
    /// did. The break leaves only the inner loop, so a match in row 1 replaces one found in row 0.
    /// </summary>
    bool DoHint()
    {
        // Both the word and the tile texts are upper case, so an exact match finds the tile.
        string currLetter = currWord[currIndex].ToString();

        //tìm vị trí của currLetter trong Options 
        int hintI = -1, hintJ = -1;
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 8; j++)
            {
                if (optInstArr[i, j].activeSelf)
                {
                    string optLetter = optInstArr[i, j].GetComponentInChildren<TextMeshPro>().text;
                    if (optLetter == currLetter)
                    {
                        hintI = i;
                        hintJ = j;

                        break; 
                    }
                }
            }
        }

        if (hintI > -1)
        {
            return SetLetter(currLetter, hintI, hintJ);
        }
        return false;
    }

    public void BtnClearAll()
    {
        Common.ClickSound(); 

        ClearAll(); 
    }

    /// <summary>
    /// Empties boxes from 1 on, shows all tiles again, drops every record and puts the focus back
    /// on box 1.
    /// </summary>
    void ClearAll()
    {
        for(int i = 1; i < currWord.Length; i++) //bỏ qua i == 0
        {
            letterInstArr[i].name = "_" + i.ToString(); 
            letterInstArr[i].GetComponentInChildren<TextMeshPro>().text = string.Empty;

            bFill[i] = false;
        }

        for(int i = 0; i < 2; i++)
        {
            for(int j = 0; j < 8; j++)
            {
                optInstArr[i, j].SetActive(true); 
            }
        }

        optsetLst.Clear();

        DestroyFocus(); 

        currIndex = 1; 
        InstFocus(); 
    }

    public void BtnNext()
    {
        Common.ClickSound(); 

        // Reloading the scene runs Start again with the saved level.
        SceneManager.LoadScene("GameScene");
    }

    public void BtnRate()
    {
        Common.ClickSound(); 

        Common.Rate(); 
    }


    /// <summary>
    /// Closes the failure panel and re-enables taps; the filled boxes are left as they were for the
    /// player to change.
    /// </summary>
    public void BtnContinue()
    {
        Common.ClickSound(); 
        touchAllowed = true;
        canvasFalse.SetActive(false); 
    }

    /// <summary>
    /// Splits on '\n' and strips '\r', so CRLF files read the same; a trailing newline adds an
    /// empty last line.
    /// </summary>
    string[] ReadAllLines(TextAsset textFile)
    {
        string[] lines = textFile.text.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = lines[i].Replace("\n", string.Empty).Replace("\r", string.Empty); 
        }
        return lines;
    }

    string[] GetCurrLevelInfo(int currLevel)
    {
        string[] totalLines = ReadAllLines(texAsset);
        // currLevel is used directly as the line index; Start keeps it below MAX_LEVEL.
        return totalLines[currLevel].Split(',');
    }

    /// <summary>
    /// Moves to the next level without solving and reloads the scene.
    /// </summary>
    public void BtnTest() //Next button -> next level; 
    {
        int currLevel = Common.GetInt(Common.CURR_LEVEL) + 1;
        Common.SetInt(Common.CURR_LEVEL, currLevel);

        SceneManager.LoadScene("GameScene");
    }

    

    void UpdateText(Text txt, string s)
    {
        txt.text = s;
    }

    IEnumerator ShowAds(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Common.ShowAds();
    }

    /// <summary>
    /// Adds num hints to the saved count, closes the reward panel and re-enables taps.
    /// </summary>
    public void HintBonus(int num)
    {
        canvasHintReward.SetActive(false);

        touchAllowed = true; 

        int hints = Common.GetInt(Common.NUM_HINT) + num;
        Common.SetInt(Common.NUM_HINT, hints);
        UpdateHintVal();
    }

    public void BtnWatchRequest()
    {
        Common.ClickSound(); 

        // Taps stay blocked while the reward panel is open, until BtnClose or HintBonus.
        touchAllowed = false;
        canvasHintReward.SetActive(true); 
    }


    public void BtnClose()
    {
        Common.ClickSound();
        canvasHintReward.SetActive(false);

        touchAllowed = true;
    }

    public void BtnWatchVideo()
    {
        Common.ClickSound();
        Common.RewardRequest();
    }

    public void BtnGotIt()
    {
        Common.ClickSound(); 

        canvasGuide.SetActive(false);
        touchAllowed = true;
    }
}
