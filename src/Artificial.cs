/*
 * Drives a non-player car around a loop of waypoints and animates it from one moving/stopped flag.
 * A forward raycast sets HareketEdiyorMu. Audio pitch, brake lights and wheel spin read that flag,
 * and ControlSettings steers toward Noktalar[BulunduguNokta] while ramping MotorGucu up or down by
 * it. Update calls MovingSettings first so the other steps see this frame's flag.
 */
using UnityEngine;

public class Artificial : MonoBehaviour {

    private Rigidbody Rigidbody;
    private float Uzaklik = 0.5f;
    private float OkUzunlugu = 5f;

    [Header("Yapılandırmalar")]
    public Transform[] TekerTransformlari; // Teker donusu icin gerekli
    public Transform MerkezNoktasi;        // Devrilmesin diye gerekli

    public GameObject FrenLambalari;
    public AudioSource MotorSesi;          // Ses efektleri gereken aracı

    public float TekerHizi;                // Daire cizmemesi icin gerekli
    public float MotorGucu;                // Gorev yapılmadıgında hızı arttırır 
    public bool HareketEdiyorMu;           // Duraklama hareketini kontrol eder

    [Header("Nokta Ayarları")]
    public Transform[] Noktalar;           // Yol noktası
    public int BulunduguNokta;             // Yolda gidilecek noktalar

    private float Teker;                   // Donus
    private float _MotorGucu;              // Otomatik hareketle arttitma


    void Start()
    {
        MotorSesi.GetComponent<AudioSource>().enabled = false;
        // _MotorGucu keeps the Inspector speed as the cap that ControlSettings ramps back up to.
        _MotorGucu = MotorGucu;

        Rigidbody = GetComponent<Rigidbody>();
        Rigidbody.maxAngularVelocity = 5;
        // The MerkezNoktasi local offset is scaled component-wise by this object's localScale
        // before it is used as the centre of mass.
        Rigidbody.centerOfMass       = new Vector3(
            MerkezNoktasi.localPosition.x * transform.localScale.x, 
            MerkezNoktasi.localPosition.y * transform.localScale.y, 
            MerkezNoktasi.localPosition.z * transform.localScale.z);
    }

    void Update()
    {
        MovingSettings();      // Hareket
        AudioSettings();       // Ses
        LightSettings();       // Isık 
        WheelSettings();
        ControlSettings();     // Hareket - gorev kontrolleri
    }

    private void MovingSettings()
    {
        RaycastHit hit;

        Vector3 Tasi = transform.TransformDirection(Vector3.forward);

        // This gives 900 degrees per second of wheel spin, for example 15 degrees on a 60 fps
        // frame, and it is recomputed every frame.
        Teker = Time.deltaTime * 900;

        // Nothing within 5 units ahead means moving. A hit tagged "Gorev" only logs and leaves the
        // flag as it was. Any other hit means stopped.
        if (Physics.Raycast(transform.position, Tasi, out hit, OkUzunlugu))
        {
            if (hit.collider.tag == "Gorev")
            {
                Debug.Log("Araba Hareket Ediyor.");
            }
            else
            {
                HareketEdiyorMu = false;
            }
        }
        else
        {
            HareketEdiyorMu = true;
        }
    }

    private void AudioSettings()
    {
        if (HareketEdiyorMu == true)
        {
            MotorSesi.GetComponent<AudioSource>().pitch = 2;
        }
        else
        {
            MotorSesi.GetComponent<AudioSource>().pitch = 1;
        }
    }

    private void LightSettings()
    {
        if (HareketEdiyorMu == false)
        {
            FrenLambalari.SetActive(true);
        }
        else
        {
            FrenLambalari.SetActive(false);
        }
    }

    private void WheelSettings()
    {
        if (HareketEdiyorMu == true)
        {
            for (int i = 0; i < TekerTransformlari.Length; i++)
            {
                TekerTransformlari[i].Rotate(new Vector3(-Teker, 0, 0));
            }
            if (Teker > 360)
            {
                Teker = 0;
            }
        }
    }

    private void ControlSettings()
    {
        Vector3 NoktaKontrol = new Vector3(
            Noktalar[BulunduguNokta].position.x,
            gameObject.transform.position.y,
            Noktalar[BulunduguNokta].position.z);

        Vector3 Kontrol = NoktaKontrol - gameObject.transform.position; 

        // sqrMagnitude is compared with 0.5, so a waypoint counts as reached within about 0.71
        // units on the XZ plane, since Y is taken from the car itself.
        if (Kontrol.sqrMagnitude > Uzaklik)
        {
            Kontrol = Kontrol.normalized;

            gameObject.transform.Translate(Kontrol * MotorGucu * Time.deltaTime,Space.World);

            Quaternion HedefOlustur = Quaternion.LookRotation(Kontrol);
            // Each frame the car turns a TekerHizi * deltaTime fraction of the remaining angle, so
            // a larger TekerHizi gives tighter turns.
            gameObject.transform.rotation = Quaternion.Slerp(gameObject.transform.rotation, HedefOlustur, TekerHizi * Time.deltaTime);
        }
        else
        {
            // Waypoints are visited in array order and wrap to 0 after the last.
            BulunduguNokta++;

            if (BulunduguNokta >= Noktalar.Length)
            {
                BulunduguNokta = 0;
            }
        }

        if (HareketEdiyorMu == true)
        {
            // Speed climbs 5 per second back to the _MotorGucu cap but falls 150 per second to 0.
            // From 30, stopping takes 0.2 s and recovering takes 6 s.
            MotorGucu += Time.deltaTime * 5;

            if (MotorGucu > _MotorGucu)
            {
                MotorGucu = _MotorGucu;
            }
        }
        else
        {
            MotorGucu -= Time.deltaTime * 150;

            if (MotorGucu < 0)
            {
                MotorGucu = 0;
            }
        }
    }
}
