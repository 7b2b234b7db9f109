/*
 * Holds the user-interface captions for six languages as one static table, where each row is a
 * language and each column position is the same caption in every row. The class picks neither a
 * language nor a caption; callers index the table through the Languages property, first by
 * language row and then by caption position.
 */
using System.Windows.Forms;

namespace LaserCarver
{
    /// <summary>
    /// Has only static members, so the table exists once per application domain and is built by the
    /// static field initializer before it is first read.
    /// </summary>
    class Language
    {

        /// <summary>
        /// Rows are in the order English 0, Chinese 1, Japanese 2, French 3, Italian 4, German 5,
        /// and every row holds 35 captions, so a column index valid for one row is valid for all.
        /// For example, _Languages[0][12] is the English caption Start, and _Languages[1][12] is
        /// its Chinese counterpart. A new caption has to be appended at the same position in all
        /// six rows, or reading that index from a shorter row throws IndexOutOfRangeException.
        /// </summary>
        private static string[][] _Languages = new string[][] { 

            //English
            new string[]{ "Disconnect", "Connect", "Connecting...", "Drag the image into this area", 
            "information", "time cost", "Insert text", "Fonts", "Insert", "Language", "Preview", "Burning time", 
            "Start", "Pause", "Reboot", "Send Image To Machine","Positioning method", "To the origin", 
            "To the center", "Box locating", "action control", "up", "down", "left", "right", "Schedule control",
            "Fast forward", "Fast rewind", "Redo", "Image editing", "Clear", "Reload", "Narrow","Rotate","Select a picture"}, 
     
            //Chinese
            new string[]{ "断开连接", "连接", "正在连接", "拖入图片到此区域", "信息", "用时", "插入文字", "字体", "插入", "语言", 
            "预览", "灼烧时间", "开始", "暂停", "重启", "发送图片到雕刻机", "定位方式", "到原点", "到中心", "框定位", "运动控制", 
                "上", "下", "左", "右", "进度控制", "快进", "快退", "重做", "图像编辑", "清除", "重载", "缩小", "旋转", "选择一个图片"},

            //Japanese 
            new string[]{ "切断する",  "接続済み",  "接続します",  "このエリアに画像をドラッグする",  "情報",  "時間コスト",  "テキストを挿入する", 
                "フォント",  "インサート",  "言語",  "プレビュー",  "燃焼時間",  "開始",  "ポーズ",  "リブート",  "マシンに画像を送信", 
            "位置決め方法", "原点に", "中心に", "ボックスの位置", "行動制御", "アップ", "ダウン", "左", "右", "スケジュール管理", "早送り", "早戻し", 
            "やり直し",  "画像編集",  "クリア",  "リロード",  "狭い",  "回転する",  "画像を選択"},

       
             //French 
            new string[]{ "Déconnecter",  "Connecté",  "de liaison",  "Photos traîné dans ce domaine",  "information",  "Coût du temps",  "Insérer un texte", 
                "Polices",  "Insérer",  "La langue",  "Aperçu",  "Durée de combustion",  "début",  "temps libre",  "Réinitialiser",  "Envoyer l'image à la machine", 
                "Méthode de positionnement",  "À l'origine",  "Vers le centre",  "Localisation du cadre",  "Contrôle du sport",  "Up",  "vers le bas", 
            "à gauche",  "droite",  "Contrôle horaire",  "Avance rapide",  "Retour rapide",  "Refaire",  "Édition d'images",  "Effacer",  "Recharger", 
            "Étroit",  "Faire tourner",  "Sélectionnez une image"},
            


             //Italian 
            new string[]{ "Disconnect",  "Collegato",  "collegamento",  "Immagini trascinato in questa zona",  "informazioni",  "costo di tempo",  "Inserisci testo", 
                "Caratteri",  "Inserire",  "Lingua",  "Anteprima",  "tempo di combustione",  "inizio",  "tempo scaduto",  "Reboot", 
                "Inviare immagini alla macchina",  "metodo di Posizionamento",  "Per l'origine",  "Al centro",  "Localizzazione del riquadro",  "controllo dello sport", 
                "su",  "giù",  "sinistra",  "destra",  "controllo Schedule",  "Avanti veloce",  "Indietro veloce",  "Rifare",  "editing delle immagini", 
                "Cancellare",  "ricaricare",  "Stretto",  "Ruotare",  "Selezionare un'immagine"},


             //Deutsch 
            new string[]{ "Trennen",  "In Verbindung gebracht",  "Verbindungs",  "Ziehen Sie das Bild in diesen Bereich",  "Information",  "Zeit Kosten",  "Text einfügen", 
                "Schriftarten",  "Einfügen",  "Sprache",  "Vorschau",  "Brenndauer",  "Start",  "Auszeit",  "Starten Sie neu",  "Senden Images", 
                "Positionierverfahren",  "Zum Ursprung",  "Zum Zentrum",  "Rahmenortung",  "Sportsteuerung",  "oben",  "Unten",  "links",  "Recht", 
                "Zeitsteuerung",  "Schneller Vorlauf",  "Schneller Rücklauf",  "Wiederholen",  "Bildbearbeitung",  "Löschen",  "neu laden",  "Eng", "Drehen",
                "Wählen Sie ein Bild aus"} 
        };

        /// <summary>
        /// Hands out the table itself rather than a copy, so a caption assigned through it, such as
        /// Languages[0][13], changes what every later reader of that row and column sees.
        /// </summary>
        public static string[][] Languages
        {
            get { return _Languages; }
        }

    }
}
