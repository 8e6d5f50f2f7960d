using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Singleton that owns the round: the ball and decoy lists, the hit thresholds that bring in new
/// balls, the pause and game-over flags, and the end-of-game UI and ads.
/// </summary>
public class GameManager : MonoBehaviour {

    public GameObject ortaEngel;
    public GameObject Top;
    public GameObject TopYalanci;
    public GameObject touchController;
    public GameObject mouseController;
    public List <GameObject> topDizisi;
    public List<GameObject> yalanciTopDizisi;
    public int score;
    public int yeniTop; //Yeni top oluşturulması için gereken score değeri
    public int mevcutTopSayisi; //O an sahada bulunan toplam top sayısı(Yalancı toplarla birlikte)
    public int carpmaSayisi; //toplar orta engele girip çıkıp hadi gride gitsin diye sayıyoruz bunu
    public int yalanciTop;
    public int donmeAcisi; //çıkış yönronu belirlemek için gerekli açı.
    public int level; //Bunu difficulty var diye yarattık
    public int yalanciTopSayisi; //Aynı anda 3 tane yalancı top sahada kalmasın diye
    public int toplamCikanTop;
    public int oynananOyun; //Reklamlar gösteriliyor mu??Hangisi gösteriliyor??
    public bool gameOver; // oyun bitti mi
    public bool okDon; //ok dönüyor mu
    public bool sıraVar; //begin tuşuna basıldıktan sonra yeni top üretmek için
    public bool paused; //Pause basıldı mı
    public bool sliderActive;
    public bool showed;

    public Text scoreText; //oyun bitince en altta çıkan skor
    public Text gameScoreText; //Üstte soldaki skor
    public Text pauseBreakCounter; //start beklerkenki sayaç
    public Button pauseBreak;
    public Button playAgain;
    public Button menu;
    public Image scoreLabel;
    public Image scoreLabelBackground;
    public Image playAgainBack;
    public Image menuBack;
    public Slider soundSlider;
    public Sprite[] okSprite;
    public Sprite ortaEngelSprite;
    public Sprite topSprite;
    public Transform ok;
    public float topForce; //Oluşturulan topa kuvvet uygulama
    public string difficulty;


    public static GameManager instance = null;
    void Awake()
    {
        if(instance == null)
        instance = this;
        if (instance != this)
            Destroy(gameObject);
    }

    void Start ()
    {
        score = 0;
        yalanciTopSayisi = 0;
        soundSlider.value = 0.75f;
        AudioListener.volume = soundSlider.value;
        sliderActive = false;
        showed = false;
        soundSlider.gameObject.SetActive(sliderActive);
        pauseBreak.gameObject.SetActive(false);
        playAgain.gameObject.SetActive(false);
        playAgainBack.gameObject.SetActive(false);
        scoreLabel.gameObject.SetActive(false);
        menu.gameObject.SetActive(false);
        menuBack.gameObject.SetActive(false);
        scoreLabelBackground.gameObject.SetActive(false);
        pauseBreakCounter.gameObject.SetActive(false);
        gameScoreText.GetComponent<Text>().text = string.Empty + score;
        difficulty = PlayerPrefs.GetString("difficulty");
        topDizisi = new List<GameObject>();
        yalanciTopDizisi = new List<GameObject>();
        topForce = 350;
        mevcutTopSayisi = 0;
        gameOver = false;
        okDon = false;
        StartCoroutine(topOlusum(Top));


        if(difficulty == "medium" || difficulty == "hard")
        {
            tryToTopOlusum();
            // Starting from 0, level ends as 0 on easy, 1 on medium and 2 on hard.
            level++; //Top sayısı level'e bağlı olduğu için
        }
        if (difficulty == "hard")
        {
            tryToTopOlusum();
            level++;
        }
        // For example, hard (level 2) brings the first extra ball at 15 hits and the first decoy
        // at 45.
        yeniTop = 5 * (level + 1); //yeniTop score'daki 5 ve 15 birer değişken oldu difficulty'e göre değişmesi için
        yalanciTop = 15 * (level + 1);
        scoreText.gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

        // The arrow orbits the world origin, where balls spawn.
        if (okDon)
            ok.RotateAround(new Vector3(0, 0, 0), Vector3.forward, donmeAcisi * Time.deltaTime); 

        // Volume follows the slider only while the slider is shown.
        if (sliderActive)
            AudioListener.volume = soundSlider.value;
        
    }
    public void Score(int kazanılanScore) //Top 30'a carprınca gelecek puan. 30,60,90... gibi.
    {
        score += kazanılanScore;
        gameScoreText.GetComponent<Text>().text = string.Empty + score;
        carpmaSayisi++;
        // The thresholds are checked with ==, so each fires once. At 4 balls the threshold is not
        // moved on and the count runs past it; topAzaldi sets a new one when a ball is lost.
        if (carpmaSayisi == yeniTop && mevcutTopSayisi != 4) //4'te eğer top üretilmek istenirse tryToTopOlusum false olacak
        {
            tryToTopOlusum();
            // The gap grows with difficulty: every 10 hits on easy, every 30 on hard.
            yeniTop += 10 * (level + 1);
        }
        if (carpmaSayisi == yalanciTop)
        {
            // With two decoys already made, no new one is spawned. Instead the first decoy still
            // tagged "Top(Yalancı)" takes the normal sprite and tag "Top(Yalancıı)".
            if (yalanciTopSayisi == 2)
            {
                for (int i = 0; i < yalanciTopSayisi; i++)
                {
                    if (yalanciTopDizisi[i].tag == "Top(Yalancı)") //yeni yalancı top oluşmadan önce denk gelirse reset için
                    {
                        yalanciTopDizisi[i].GetComponent<SpriteRenderer>().sprite = topSprite;
                        yalanciTopDizisi[i].tag = "Top(Yalancıı)";
                        // Example: on easy at 40 hits, the next decoy check comes at 40 +
                        // 10*(0+1+2) = 70.
                        yalanciTop = carpmaSayisi + 10 * (level + 1 + yalanciTopSayisi); //İkinci yalancı top sonraki yalacı topla beraber %50 olma durumunda.
                        break;
                    }
                }
            }
            else
            {
                // The gap widens with each decoy made. On medium with one decoy, it is 10*(1+1+1)
                // = 30.
                yalanciTop += 10 * (level + 1 + yalanciTopSayisi);
                tryToYalanciTopOlusum();
            }
        }
    }
    /// <summary>
    /// This loops over a copy because removing from a List while a foreach runs over it throws.
    /// </summary>
    public IEnumerator topAzaldi(GameObject topKayip) //Aynı anda 2 kere çağrılmadığı için virüs içermez.
    {
        GameObject[] topDizisiArray = topDizisi.ToArray();
        Debug.Log("topAzaldiCagirildi");
        foreach (GameObject Topp in topDizisiArray)
        {
            if (Topp == topKayip) //Eğer direkt topDizisi'nden çıkartmaya kalkarsak err33 hatası alıyorduk.
            {
                topDizisi.Remove(Topp);
                Destroy(topKayip);
            }
        }
        mevcutTopSayisi--;
        // Going from 4 back to 3 puts the next extra ball 10*(level+1) hits away, because the
        // passed threshold will never match again.
        if(mevcutTopSayisi == 3)
        {
            yeniTop = carpmaSayisi + 10 * (level + 1); //Yeni top hemen gelsin sahaya.
        }
        // Hard ends the game if a ball is lost before 3 normal balls were launched, or when 2 are
        // left. Medium does the same with 2 launched and 1 left. Easy ends only when none are
        // left.
        if (difficulty == "hard" )
        {
            if (toplamCikanTop < 3)
            {
                GameOver();
            }
            else if(topDizisi.Count == 2)
            {
                GameOver();
            }
        }
        else if(difficulty == "medium")
        {
            if (toplamCikanTop < 2)
            { 
                GameOver();
            }
            else if (topDizisi.Count == 1)
            {
                GameOver();
            }
        }
        else if(difficulty == "easy")
        {
            if (topDizisi.Count == 0)
            {
                GameOver();
            }
        }
        // All the work happens before this yield, so it runs inside the StartCoroutine call.
        yield return new WaitForSeconds(0.0f);
    }
    public void GameOver()
    {
        for (int i = 0; i < topDizisi.Count; i++)
        {
            topDizisi[i].GetComponent<BallScript>().disable();
        }
        if(difficulty == "easy")
        {
            // GetInt gives 0 for a missing key, so any positive first score is stored.
            int easyHighScore = PlayerPrefs.GetInt("easyHighScore");
            if(score > easyHighScore)
            {
                PlayerPrefs.SetInt("easyHighScore", score);
            }
        }
        else if(difficulty == "medium")
        {
            int mediumHighScore = PlayerPrefs.GetInt("mediumHighScore");
            if (score > mediumHighScore)
            {
                PlayerPrefs.SetInt("mediumHighScore", score);
            }
        }
        else if(difficulty == "hard")
        {
            int hardHighScore = PlayerPrefs.GetInt("hardHighScore");
            if (score > hardHighScore)
            {
                PlayerPrefs.SetInt("hardHighScore", score);
            }
        }

        // showed tells changeScene that this game used the interstitial, so the ad is reloaded and
        // the counter gets -2 instead of 1.
        if (GameCounter.instance.getGameCount() == 2)
        { 
            AdsScript.instance.ShowInterstitial();
            showed = true;
        }
        else
        {
            AdsScript.instance.ShowBanner();
        }
        scoreText.gameObject.SetActive(true);
        scoreLabel.gameObject.SetActive(true);
        scoreLabelBackground.gameObject.SetActive(true);
        playAgain.gameObject.SetActive(true);
        playAgainBack.gameObject.SetActive(true);
        menu.gameObject.SetActive(true);
        menuBack.gameObject.SetActive(true);
        scoreText.text = "Score : " + score; //Oyunu pause basarak yapamazlar
        // topOlusum checks this flag, so a launch still in progress freezes its ball.
        gameOver = true; //Bu sayede top ekrandan çıkınca fazladan artmıcak.
    }

    public void changeScene(int sceneNo) //sceneNo 0 ise menu, 1 ise game.  Top oluşup silindiği için kontrollerin kendiliğinden direkt olarak sıfırlanmasına gerek kaldı.
    {
        if (showed)
        {
            AdsScript.instance.DestroyInterstitial();
            AdsScript.instance.RequestInterstitial();
            GameCounter.instance.setGameCount(-2);
            showed = false;
        }
        else
        {
            GameCounter.instance.setGameCount(1);
            // The banner is hidden only when going to the game scene.
            if(sceneNo == 1)
                AdsScript.instance.HideBanner();
        }
        SceneManager.LoadScene(sceneNo);
    }
    /// <summary>
    /// While a ball is being launched or the game is paused, the request retries every second and
    /// is never dropped, so several queued requests launch one after another.
    /// </summary>
    public void tryToTopOlusum() //Normal Top Oluşturan Method
    {
        if (!sıraVar && !paused)
        { 
            //Normal Top
            StartCoroutine(topOlusum(Top));
        }
        else
            Invoke("tryToTopOlusum", 1f);
    }
    public void tryToYalanciTopOlusum()
    {
        if (!sıraVar && !paused)
        {
            StartCoroutine(topOlusum(TopYalanci)); //Karışmaması için farklı tag
        }
        else
            Invoke("tryToYalanciTopOlusum", 1f);
    }
    /// <summary>
    /// Together with the 1.01 s spin and 0.2 s settle in topOlusum, launches are at least about 3.2
    /// s apart.
    /// </summary>
    IEnumerator yenidenOlusma()
    {
        yield return new WaitForSeconds(0.5f); //Ok'un rotationumun değişmesini bekliyorum.
        yield return new WaitForSeconds(1.5f); //Mola
        sıraVar = false; //Yeni top oluşabilir artık
    }
    IEnumerator topOlusum(GameObject obje) //Normal ve Yalancı topları oluşturan method
    {
        // This is set before the first yield, so any try call in the same frame already sees it
        // and queues itself.
        sıraVar = true; //Method button vs. ile erişilemez.
        okDon = true; //Ok'un dönme özelliği
        ok.GetComponent<SpriteRenderer>().sprite = okSprite[1];
        // Int Range excludes the max, so this is 0..360 degrees per second. About 1.01 s of spin
        // turns the arrow by roughly that much.
        donmeAcisi = UnityEngine.Random.Range(0, 361); //Okun dönüşü (1 saniyede dönme)
        yield return new WaitForSeconds(1.01f);
        okDon = false; //durur.
        ok.GetComponent<SpriteRenderer>().sprite = okSprite[0];
        //Top normal mi yalancı mı onu belirliyor aşağıdaki if. Aynı kodda ikisini de çekmeyi denedik gm'de hata vardı.
        if (obje.tag == "Top")
        {
            // The ball appears at the origin and is pushed toward where the arrow stopped. The
            // force also grows with the arrow's distance from the origin.
            topDizisi.Add(Instantiate(obje, new Vector2(0, 0), Quaternion.identity));
            yield return new WaitForSeconds(0.2f);
            // A ball that finishes spawning after pause or game over is frozen instead of
            // launched.
            if (paused || gameOver)
                topDizisi[mevcutTopSayisi].GetComponent<BallScript>().gamePaused();
            else
                topDizisi[mevcutTopSayisi].GetComponent<Rigidbody2D>().AddForce(new Vector2(ok.transform.position.x, ok.transform.position.y) * topForce);
            toplamCikanTop++;
            mevcutTopSayisi++;
        }
        else
        {
            yalanciTopDizisi.Add(Instantiate(obje, new Vector2(0, 0), Quaternion.identity));
            yield return new WaitForSeconds(0.2f);
            if (paused || gameOver)
                yalanciTopDizisi[yalanciTopSayisi].GetComponent<BallScript>().gamePaused();
            else
                yalanciTopDizisi[yalanciTopSayisi].GetComponent<Rigidbody2D>().AddForce(new Vector2(ok.transform.position.x, ok.transform.position.y) * topForce);
            yalanciTopSayisi++;
        }
        StartCoroutine(yenidenOlusma());
    }
    public void back() //GameScene'deki back button için.
    {
        SceneManager.LoadScene(0);
    }
    public void pause()
    {
        paused = true;
        pauseBreak.gameObject.SetActive(true);
        foreach(GameObject yalanciTopp in yalanciTopDizisi)
            yalanciTopp.GetComponent<BallScript>().gamePaused();
        foreach (GameObject Topp in topDizisi)
            Topp.GetComponent<BallScript>().gamePaused();
        // Only touch input is switched off here. Mouse input checks paused itself before it picks
        // a paddle.
        touchController.gameObject.SetActive(false);
    }
    public void gameStarted()
    {
        StartCoroutine(gameStart());
    }
    public void soundButton()
    {
        sliderActive = !sliderActive;
        soundSlider.gameObject.SetActive(sliderActive);
    }
    /// <summary>
    /// paused stays true through the 3 s countdown, so queued spawns keep waiting until the balls
    /// resume.
    /// </summary>
    IEnumerator gameStart()
    {
        pauseBreak.gameObject.SetActive(false);
        pauseBreakCounter.gameObject.SetActive(true);
        pauseBreakCounter.GetComponent<Text>().text = "3";
        yield return new WaitForSeconds(1f);
        pauseBreakCounter.GetComponent<Text>().text = "2";
        yield return new WaitForSeconds(1f);
        pauseBreakCounter.GetComponent<Text>().text = "1";
        yield return new WaitForSeconds(1f);
        pauseBreakCounter.gameObject.SetActive(false);
        paused = false;
        touchController.gameObject.SetActive(true);
        foreach (GameObject Topp in topDizisi)
        {
            Topp.GetComponent<BallScript>().gameStarted();   
        }
        foreach (GameObject yalanciTopp in yalanciTopDizisi)
            yalanciTopp.GetComponent<BallScript>().gameStarted();
    }
}
