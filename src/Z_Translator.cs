/*
 * Holds all the game's on-screen text in English and Russian in one static two-row table, with a
 * global setting that says which row is active. Row order follows the Language enum, so the enum
 * value cast to int is the row index and the column index picks the line: reading
 * textLine[(int)language, k] gives line k in the current language. Columns act as positional keys,
 * and the same column in both rows carries the same line. In order, the columns hold speaker
 * names, the opening story, tutorial hints, circle titles, the ending dialogue, credits, and
 * interface and poker-hand labels. There are no methods, so code outside the class reads the two
 * public fields directly, and the table is built once by the static field initializer.
 */
using UnityEngine;

/// <summary>
/// Static, so the table and the chosen language are shared by the whole program without any
/// instance. The only setup is the field initializers, and they finish before either field is first
/// read, so no code can see a partly filled table. A change to language is seen by every later
/// read, wherever it happens.
/// </summary>
public static class Z_Translator
{
    /// <summary>
    /// Members are numbered from 0 in declaration order: English is 0 and Russian is 1. Those
    /// numbers match the first and second rows of textLine, and that match is the whole mapping, so
    /// reordering these members would swap which row a language reads. To add a language, append a
    /// member here and append a row to textLine in the same position. A cast value with no matching
    /// row makes the array lookup throw IndexOutOfRangeException.
    /// </summary>
    public enum Language { English, Russian }
    /// <summary>
    /// Starts as default(Language) because it has no initializer, and that is English, the member
    /// with value 0. It is a plain mutable static field with no change notification, so a string
    /// already copied out of textLine stays in the old language until the table is read again.
    /// Example: after setting this to Russian, textLine[(int)language, 3] returns the Russian entry
    /// in column 3, the column that reads Lucifer in the English row.
    /// </summary>
    public static Language language;

    /// <summary>
    /// A rectangular [language, line] array, not a jagged one, so the compiler rejects the
    /// initializer unless both rows have exactly the same number of entries. Every line added to
    /// one row must be added to the other at the same column. Columns have no names, so inserting
    /// or removing an entry in the middle shifts every later column, and any numeric index past
    /// that point would then pick a different line. Appending at the end keeps earlier indices
    /// stable. GetLength(0) gives the language count and GetLength(1) the number of lines per
    /// language. The multi-part tutorial entry is joined from string literals with +, which happens
    /// at compile time.
    /// </summary>
    public static string[,] textLine = new string[,]
    {
        {   "Sinner"
        ,   "The Player"
        ,   "Filman"
        ,   "Lucifer"
        ,   "The Player... Finally! The ritual was a success! I beg you, lead my sinful soul through all 9 circles of Hell."
        ,   "I know sacred knowledge that will allow us to do it. But I need you to pay a worthy price."
        ,   "I NEED TOTAL CONTROL OVER YOU"
        ,   "Yes, yes! Of course! I will do everything to stop this unbearable pain."
        ,   "SO BE IT"
        ,   "The Power..."
        ,   "It tastes great. But, apparently, a parasite had taken up residence in my new brain..."
        ,   "The sinner wasn't familiar with poker dice."
        ,   "But I need to remember the rules of the game well, because all these hellish guards are damn gambling, and only a game of poker dice will allow me to get through them."
        ,   "Good thing I always have my lucky die with me. Filman, are you here?"
        ,   "Yes, boss! I'm at your service!"
        ,   "Could you remind me of the rules of poker dice?"
        ,   "Sure! But before we begin, are you sure you can handle Lucifer? He's a master of poker dice."
        ,   "Don't worry, I'll cheat. We'll find a lot of magic dice along the way, and they'll help us. So what about the rules?"
        ,   "Filman:\n\nLet's remember poker hands. Push the button in the upper right corner of the screen."
        ,   "Filman:\n\nTo pass a level, you need to collect a certain number of chips. " +
            "For a poker hand you will receive CHIPS X MULT chips. " +
            "For each 9 / 10-K / A involved in a poker hand CHIPS will be increased by 9 / 10 / 11. " +
            "Push the button in the upper right corner of the screen."
        ,   "Filman:\n\nPush the button on the left to get up to 5 dice or 1 die over 5."
        ,   "Filman:\n\nYou can only drag dice in the upward direction, with no option to move them back. Drag any die from the bottom track to the middle one to give it a rank."
        ,   "Filman:\n\nBoth top tracks cannot contain more than 5 dice in total. Push the button in the upper left corner of the screen to give a new rank to every die on the middle track."
        ,   "Filman:\n\nDrag any die from the middle track to the top one to keep its rank."
        ,   "Filman:\n\nPush the button in the upper left corner of the screen to get chips."
        ,   "Good job, old sport."
        ,   "You've found some magic dice, but a couple of them need to be left untouched"

        ,   "Pick 1"
        ,   "Circle I of IX: Limbo"
        ,   "Circle II of IX: Lust"
        ,   "Circle III of IX: Gluttony"
        ,   "Circle IV of IX: Greed"
        ,   "Circle V of IX: Wrath"
        ,   "Circle VI of IX: Heresy"
        ,   "Circle VII of IX: Violence"
        ,   "Circle VIII of IX: Fraud"
        ,   "Circle IX: Treachery\nFINAL ONE"

        ,   "Well, you managed to defeat me after all."
        ,   "Thanks to you, the sinner is freed from eternal pain."
        ,   "He has no place here anymore. Congratulations."
        ,   "It's an honor for me to play poker dice with honest players who don't use magic dice."
        ,   "There are plenty of them here in Hell, you've probably seen them, haven't you?"
        ,   "I've seen them"
        ,   "Their magical properties enchant travelers. But honest gamblers don't use them. They play with dignity and use 5 standard dice for playing poker dice."
        ,   "I have a small tradition, please don't take this as my distrust of you, it's simply my custom. I'll ask you only one question."
        ,   "Did you use magic dice?"
        ,   "Of course not, Mister Lucifer"
        ,   "Wonderful. Before you go, I'd like to tell you a funny story, it happened to the sinner."
        ,   "After you returned his soul to him, I overheard him rambling."
        ,   "The sinner was whispering something about playing dice poker with magic dice. And when he saw me, he fell to his knees in front of me and begged for forgiveness, saying that it wasn't him."
        ,   "You didn't think that you would get away with your lies, did you?"
        ,   "I have a special punishment for you."
        ,   "You may not know, but I treat people like my children. So I will punish you the way a father punishes a son. Through suffering, you will become stronger."
        ,   "Did you enjoy controlling this dummy who ended up in Hell?"
        ,   "Did you enjoy deciding his fate?"
        ,   "DID YOU ENJOY HELPING HIM START THE RIGHT PATH?"
        ,   "NOW IT'S HIS TURN TO RULE YOUR DESTINY"
        ,   "HE WILL PLAY WITH YOU AND WILL DO EVERYTHING TO PUMP UP HIS CHARACTER"
        ,   "BE SURE HE WILL DO IT MUCH BETTER THAN YOU"
        ,   "TODAY YOU'VE RISEN FROM THE DEAD, MY SON"
        ,   "TODAY YOU'RE BORN"
        ,   "WELCOME TO THE LIFE"

        ,   "TESTERS\n\nMira Sandberg"
        ,   "TESTERS\n\nLena Holt"
        ,   "TESTERS\n\nOleg Marin"
        ,   "INSPIRERS\n\nDaniel Mullins"
        ,   "INSPIRERS\n\nLocalThunk"
        ,   "INSPIRERS\n\nXK"
        ,   "First version of the game was created in 9 days\nspecifically for Pixel Game Jam - 2025"
        ,   "by Rowan Hale"
        ,   "THE GAME STARS\n\nSEL ROVAN   Sinner"
        ,   "THE GAME STARS\n\nLUCIFER as himself"
        ,   "THE GAME STARS\n\nYOU   The Player"

        ,   "Tutorial"
        ,   "Tutorial completed"
        ,   "Open video tutorial on YouTube"
        ,   "Skip Tutorial"
        ,   "The bug stole my die"
        ,   "Poker hand"
        ,   "Chips"
        ,   "Mult"
        ,   "Five of a kind"
        ,   "Four of a kind"
        ,   "Straight"
        ,   "Full house"
        ,   "Three of a kind"
        ,   "Two pair"
        ,   "One pair"
        ,   "Bust"
        ,   "Necrosyne"
        ,   "YOU WON"
        ,   "GAME OVER"
    }
    ,
        {   "Грешник"
        ,   "Игрок"
        ,   "Филман"
        ,   "Люцифер"
        ,   "Игрок... Наконец-то! Ритуал прошёл успешно! Молю тебя, проведи мою грешную душу серез все 9 кругов Ада."
        ,   "Чтож, мне известно сокральное знание, которое позволит нам сделать это. Но мне необходима достойная плата."
        ,   "ДАЙ МНЕ ПОЛНЫЙ КОНТРОЛЬ НАД ТОБОЙ"
        ,   "Да, да! Конечно! Я пойду на всё, лишь бы этим мукам пришёл конец."
        ,   "ДА БУДЕТ ТАК"
        ,   "Власть..."
        ,   "Её вкус прекрасен. Но, по-видимому, в моём новом мозгу завёлся паразит..."
        ,   "Грешник не был знаком с игрой в покер на костях."
        ,   "Но мне необходимо отчётливо помнить правила этой игры, ведь все эти адские стражи чертовски азартны, и только игра в покер на костях позволит мне пройти через них."
        ,   "Хорошо, что у меня всегда при себе моя счастливая кость. Филман, ты здесь?"
        ,   "Да, босс! Я к вашим услугам!"
        ,   "Мог бы ты напомнить мне правила покера на костях?"
        ,   "Разумеется! Но прежде чем мы начнём, вы уверены, что одолеете Люцифера? Он мастер в этой игре."
        ,   "Не переживай, я буду мухлевать. По дороге мы найдём множество магических игральных костей, они-то нам и помогут. Так что там на счёт правил?"
        ,   "Филман:\n\nДавайте вспомним покерные руки. Нажмите на кнопку в верхнем правом углу экрана."
        ,   "Филман:\n\nЧтобы пройти уровень, вам необходимо набрать определённое количество фишек. " +
            "За покерную руку вы получите количество фишек, равное произведению значений ФИШКИ и МНОЖИТЕЛЬ. " +
            "За каждую кость с рангом Десять, Валет, Дама или Король, которая является частью покерной руки, значение ФИШКИ будет увеличено на 10. " +
            "В случае с Девяткой - на 9, а в случае с Тузом - на 11. " +
            "Нажмите на кнопку в верхнем правом углу экрана."
        ,   "Филман:\n\nНажмите на кнопку слева, чтобы добрать до 5-и костей или взять 1-у дополнительную кость, если у вас их уже >= 5-и."
        ,   "Филман:\n\nВы можете перетаскивать кости только вверх, без возможности вернуть их назад. Перетащите любую кость с нижней линни на среднюю, чтобы присвоить ей ранг."
        ,   "Филман:\n\nКоличество костей на двух верхних линиях в сумме не может быть больше 5-и. Нажмите на кнопку в верхнем левом углу экрана, чтобы каждая из костей на средней линии получила новый ранг."
        ,   "Филман:\n\nПеретяните любую кость с средней линии на верхнюю, чтобы сохранить её ранг."
        ,   "Филман:\n\nНажмите на кнопку в верхнем левом углу экрана, чтобы получить фишки."
        ,   "Хорошая работа, старина."
        ,   "Вы нашли магические дайсы, но пару из них следует оставить нетронутой"

        ,   "Выберете 1"
        ,   "Круг I из IX: Лимб"
        ,   "Круг II из IX: Похоть"
        ,   "Круг III из IX: Чревоугодие"
        ,   "Круг IV из IX: Скупость"
        ,   "Круг V из IX: Гнев"
        ,   "Круг VI из IX: Ересь"
        ,   "Круг VII из IX: Насилие"
        ,   "Круг VIII из IX: Обман"
        ,   "Круг IX: Предательство\nФИНАЛЬНЫЙ"

        ,   "Чтож, тебе всё-таки удалось одолеть меня."
        ,   "Благодаря тебе, грешник освобождён от вечных мучений."
        ,   "Отныне ему здесь нет места. Мои поздравления."
        ,   "Для меня всегда была честью партия в покер на костях с достойным противником, который не использует магических костей."
        ,   "Здесь, в Аду, их огромное множество, ты, вероятно, видел, не так-ли?"
        ,   "Видел"
        ,   "Их магия завораживает путников. Но честные любители азарта не используют их. Они используют стандартный набор из 5-и игровых костей."
        ,   "У меня есть небольшая традиция, прошу, не прими это за моё к тебе недоверие, это просто мой обычай. Я задам тебе лишь один вопрос."
        ,   "Ты использовал магические кости?"
        ,   "Конечно нет, Господин Люцифер"
        ,   "Вот и славно. Прежде чем ты уйдёшь, я бы хотел рассказать тебе забавную историю, что случилась с грешником, которого ты спас."
        ,   "После того как ты вернул ему его душу, я ненароком услышал его бред."
        ,   "Грешник шептал что-то о игре в покер на костях с использованием магических костей. И после того, как он заметил меня, он пал передо мной на колени и начал молить о прощении, говоря, что всё это был не он."
        ,   "Ты же не думал, что твоя ложь сойдёт тебе с рук?"
        ,   "У меня для тебя есть специальное наказание."
        ,   "Ты мог не знать, я отношусь к людям как к своим детям. Я накажу тебя так, как отец наказывает своего сына. Через страдания ты обретёшь силу."
        ,   "Тебе нравилось управлять этим болванчиком, попавшим в Ад?"
        ,   "Тебе нравилось вершить его судьбу?"
        ,   "ТЕБЕ НРАВИЛОСЬ НАПРАВЛЯТЬ ЕГО НА ПУТЬ ИСТИННЫЙ?"
        ,   "НАСТАЛ ЕГО ЧЕРЁД ВЕРШИТЬ ТВОЮ СУДЬБУ"
        ,   "ОН БУДЕТ УПРАВЛЯТЬ ТОБОЙ И СДЕЛАЕТ ВСЁ, ЧТОБЫ ПРОКАЧАТЬ СВОЕГО ПЕРСОНАЖА"
        ,   "БУДЬ УВЕРЕН, ОН СПРАВИТСЯ С ЭТИМ КУДА ЛУЧШЕ ЧЕМ ТЫ"
        ,   "СЕГОДНЯ ТЫ ВОССТАЛ ИЗ МЁРТВЫХ, СЫН МОЙ"
        ,   "СЕГОДНЯ ТЫ БЫЛ РОЖДЁН"
        ,   "ДОБРО ПОЖАЛОВАТЬ В ЖИЗНЬ"

        ,   "ТЕСТЕРЫ\n\nМира Сандберг"
        ,   "ТЕСТЕРЫ\n\nЛена Холт"
        ,   "ТЕСТЕРЫ\n\nОлег Марин"
        ,   "ВДОХНОВИТЕЛИ\n\nDaniel Mullins"
        ,   "ВДОХНОВИТЕЛИ\n\nLocalThunk"
        ,   "ВДОХНОВИТЕЛИ\n\nXK"
        ,   "Первая версия игры была создана за 9 дней\nспециально для Pixel Game Jam - 2025"
        ,   "by Rowan Hale"
        ,   "В РОЛЯХ\n\nСЕЛ РОВАН   Грешник"
        ,   "В РОЛЯХ\n\nЛЮЦИФЕР в роли себя"
        ,   "В РОЛЯХ\n\nВЫ   Игрок"

        ,   "Обучение"
        ,   "Обучение пройдено"
        ,   "Открыть видео-обучение на YouTube"
        ,   "Пропустить Обучение"
        ,   "Разбаговать игральную кость"
        ,   "Покерная Рука"
        ,   "Фишки"
        ,   "Множитель"
        ,   "Звезда (5 1-го ранга)"    
        ,   "Каре (4 1-го ранга)"      
        ,   "Стрит (5 по порядку)"    
        ,   "Фулл-хаус (Сет + Пара)" 
        ,   "Сет (3 1-го ранга)"    
        ,   "Две пары (Пара + Пара)" 
        ,   "Пара (2 1-го ранга)"    
        ,   "Бюст (Старший ранг)"
        ,   "Necrosyne"
        ,   "ПОБЕДА"
        ,   "ИГРА ОКОНЧЕНА"
    }
    };
}
