/*
 * Holds a fixed three-language table of interface texts in memory and translates any stored text
 * into Portuguese, English or Spanish. The constructor fills the table through populateAll, which
 * calls insertString once per entry and writes the same key into all three inner dictionaries;
 * only then is the current language stored. Translation takes two steps: getTextKey scans the
 * inner dictionaries for a value equal to the given text and returns that entry's key, then
 * getTranslation reads the chosen language's dictionary with that key. compareAtEveryLanguage
 * repeats getTranslation once per language to test one text against every translation of another.
 * The only state is the table and the current-language string, both public fields that callers can
 * read or replace between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace DataAccessLayer
{
    /// <summary>
    /// Each instance builds its own copy of the whole table in its constructor. Creating several
    /// instances therefore repeats the several hundred insertString calls and keeps separate
    /// dictionaries, and a change made through the public fields of one instance is not seen by
    /// another. No member takes a lock, so this code does nothing to coordinate calls made on one
    /// instance from several threads.
    /// </summary>
    public class EvsaliaDictionary
    {
        /// <summary>
        /// This is the name of the current language, and it selects the outer dictionary entry that
        /// getTranslation(string) reads. It must be one of "Português", "English" or "Español",
        /// spelled exactly as in evsaliaLanguage, accents included. Any other value makes the
        /// one-argument getTranslation throw KeyNotFoundException.
        /// </summary>
        public string languagi;
        /// <summary>
        /// Returns the stored name exactly as it is. Neither the constructor nor setLanguage checks
        /// it, so the result may be null or a name that is not one of the three outer keys.
        /// </summary>
        public string getLanguage()
        {
            return languagi;
        }
        /// <summary>
        /// Replaces the current language without checking it against the outer keys. A name written
        /// without its accent, such as "Portugues", is accepted here and fails only at the next
        /// one-argument getTranslation. The table itself is not touched, so switching costs
        /// nothing, and every later getTranslation(key) reads the newly named dictionary.
        /// </summary>
        public void setLanguage(string language)
        {
            languagi = language;
        }
        /// <summary>
        /// Outer keys are language names, and each inner dictionary maps a key to that language's
        /// text. The initializer creates the three inner dictionaries empty. Field initializers run
        /// before the constructor body, so the dictionaries already exist when populateAll writes
        /// into them. insertString indexes all three names directly, so without any one of these
        /// entries the constructor would throw KeyNotFoundException on its first insert. Keys use
        /// the default ordinal, case-sensitive string comparer, so "ID" and "Id", or "Mínimo:" and
        /// "Mínimo: ", are separate entries.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> evsaliaLanguage = new Dictionary<string, Dictionary<string, string>>()
		{
			{"Português",new Dictionary<string, string>()},{"English",new Dictionary<string, string>()},{"Español",new Dictionary<string, string>()}
		};
        /// <summary>
        /// Takes the starting language but does not validate it; a wrong name is only detected when
        /// getTranslation(string) runs, not during construction.
        /// </summary>
        public EvsaliaDictionary(string language)
        {
            // The table is filled before the language is stored, so once construction ends every
            // key written by populateAll exists in all three languages. The language value plays
            // no part in filling and could be any string at this point.
            populateAll();
            languagi = language;
        }
        /// <summary>
        /// Translates a text from any of the three languages into the named one. The text is first
        /// mapped back to its key, then read from the target dictionary. Example:
        /// getTranslation("English", "Cancelar") finds the value "Cancelar" under the key
        /// "Cancelar" and returns evsaliaLanguage["English"]["Cancelar"], which is "Cancel".
        /// getTranslation("Español", "Cancel") returns "Cancelar" the same way. The current
        /// language field is ignored by this overload.
        /// </summary>
        public string getTranslation(string language, string key)
        {
            // This can throw in two ways. A language outside the three outer keys gives
            // KeyNotFoundException, and a null language gives ArgumentNullException from the outer
            // indexer. A text that matches no stored value makes getTextKey return "not found",
            // which is not a key in any inner dictionary, so the inner indexer throws
            // KeyNotFoundException. When several keys share the same text, the result depends on
            // which entry the scan meets first.
            return evsaliaLanguage[language][getTextKey(key)];
        }
        /// <summary>
        /// Does the same reverse lookup and read as the two-argument overload, but takes the target
        /// from the languagi field, so its result follows setLanguage. Example with languagi set to
        /// "Português": getTranslation("Print") maps "Print" back to the key "Imprimir" and returns
        /// "Imprimir". After setLanguage("Español"), the same call returns "Impresión".
        /// </summary>
        public string getTranslation(string key)
        {
            string valor;
            // getTextKey scans the table again on every call. Each translation therefore walks
            // through up to every entry of all three inner dictionaries before the single
            // dictionary read below.
            valor = getTextKey(key);
            // A null languagi raises ArgumentNullException here. An unmatched text, turned into
            // the "not found" key, raises KeyNotFoundException, just as in the other overload.
            return evsaliaLanguage[languagi][valor];
        }
        // comparar se a string existe em alguma das listas
        public bool compareAtEveryLanguage(string text, string key)
        {
            // A null text or null key returns false without touching the table. Non-null input
            // gets no such guard: if key matches no stored text, the first getTranslation call
            // throws KeyNotFoundException instead of returning false.
            if (text != null && key != null)
            {
                // Only each language name is used; kvp.Value is never read. The name goes to
                // getTranslation, which repeats the reverse lookup of key on every pass, so key
                // may be given in any of the three languages.
                foreach (KeyValuePair<string, Dictionary<string, string>> kvp in evsaliaLanguage)
                {
                    // Equals here is ordinal and case-sensitive, so spacing, accents and line
                    // breaks must match exactly. Example: for key "Cancelar" the three
                    // translations are "Cancelar", "Cancel" and "Cancelar". With text "Cancel" the
                    // English translation matches and the method returns true. With text "cancel"
                    // none of the three matches and the method returns false.
                    if (text.Equals(getTranslation(kvp.Key, key)))
                    {
                        // Returns at the first language that matches, so the remaining languages
                        // are not translated.
                        return true;
                    }
                }
            }
            // Reached for null input, or when no language's translation equals text exactly.
            return false;
        }
        /// <summary>
        /// Maps displayed text back to its table key. It visits each language's inner dictionary
        /// and each entry in it, compares values with ==, which is ordinal and case-sensitive for
        /// strings, and returns the key of the first match. Several keys can share one value:
        /// "Activado" is the Spanish text of both "Ativado" and "Ligado". getTextKey("Activado")
        /// returns whichever key the scan reaches first, so translating "Activado" into English
        /// yields either "Activated" or "Switched on".
        /// </summary>
        public string getTextKey(string text)
        {
            // The Dictionary contract does not fix enumeration order. When a text appears in more
            // than one language or under more than one key, callers should not rely on which one
            // is found first.
            foreach (KeyValuePair<string, Dictionary<string, string>> id in evsaliaLanguage)
            {
                // Compares against each entry's text (Value), never its key. Most Portuguese texts
                // in the table repeat their own key, so a Portuguese input usually comes back as
                // itself.
                foreach (KeyValuePair<string, string> dic in id.Value)
                {
                    // Only whole values match. A message built by joining fragments, such as "O
                    // programa " plus a name plus " não existe.", matches no entry, so each
                    // fragment has to be looked up on its own. A null text never matches, because
                    // every stored value is a string literal.
                    if (dic.Value == text)
                        return dic.Key;
                }
            }
            // Sentinel for text that matches nothing. populateAll never stores it as a key, so
            // both getTranslation overloads, which pass it straight to an inner indexer, throw
            // KeyNotFoundException instead of returning a default.
            return "not found";
        }
        /// <summary>
        /// Stores one key with its three texts. Parameters come in the order key, Portuguese,
        /// English, Spanish, while the writes below start with English. The write order does not
        /// matter, because nothing reads the table while populateAll runs.
        /// </summary>
        private void insertString(string key, string portugues, string english, string espanol)
        {
            // Assigning through the indexer adds a new key or quietly replaces an existing one. A
            // second insertString call with a key that already exists therefore overwrites all
            // three texts instead of throwing, as Add would. Several keys are inserted more than
            // once below, and in each case the last call decides what is stored.
            this.evsaliaLanguage["English"][key] = english;
            this.evsaliaLanguage["Português"][key] = portugues;
            this.evsaliaLanguage["Español"][key] = espanol;
        }

        /// <summary>
        /// Fills the table and is called only from the constructor. getTextKey searches values, so
        /// every text stored here, in any of the three languages, becomes valid input to
        /// getTranslation, and any text not stored here makes getTranslation throw. Keys keep their
        /// exact punctuation, spacing, case and line breaks, and many differ from one another only
        /// by a colon, a trailing space, an accent or a capital letter.
        /// </summary>
        private void populateAll()
        {
            // Whole sentences are stored just like short labels. The key is the full Portuguese
            // sentence, so a caller must pass the entire sentence, character for character, to
            // translate it.
            insertString("Software para realização de exames e operação do Campimetro de Projeção Evsalia.", "Software para realização de exames e operação do Campimetro de Projeção Evsalia.", "Software to perform exams and operations on the Evsalia Projection Campimeter.", "Software para realizar exámenes y funcionamiento del Campimetro de Proyección Evsalia.");
            insertString("Belbelix Equipamentos Oftálmicos Ind. Com. Ltda.", "Belbelix Equipamentos Oftálmicos Ind. Com. Ltda.", "Belbelix Ophthalmic Equipments Ind. Com. Ltda.", "Belbelix Equipo Oftálmico Ind. Com. Ltda.");
            // Texts that are the same in all three languages still need an entry, because
            // getTranslation throws for any text missing from the table. For such entries,
            // translating returns the input unchanged.
            insertString("Quantify Defect", "Quantify Defect", "Quantify Defect", "Quantify Defect");
            insertString("Belbelix Equipamentos Oftalmicos", "Belbelix Equipamentos Oftalmicos", "Belbelix Ophthalmic Equipments", "Belbelix Equipo Oftálmico");
            // The leading space and the double space belong to this key, which is separate from
            // "Escala Cinza" further down. The two entries also differ in their other texts: "
            // Gray Scale" with a leading space here, and "Gray Scale" there.
            insertString(" Escala  Cinza", " Escala  Cinza", " Gray Scale", " Gris Escala");
            insertString("", "", "", "");
            insertString("SEM COMUNICAÇÃO", "SEM COMUNICAÇÃO", "NO COMMUNICATION", "SIN COMUNICACIÓN");
            insertString("Não foi possível localizar o sensor CENTER", "Não foi possível localizar o sensor CENTER", "Could not find the sensor CENTER", "No se pudo localizar el sensor CENTER");
            insertString("Não foi possível localizar o sensor LEFT", "Não foi possível localizar o sensor LEFT", "Could not find the sensor LEFT", "No se pudo localizar el sensor LEFT");
            insertString("Não foi possível localizar o sensor RIGHT", "Não foi possível localizar o sensor RIGHT", "Could not find the sensor RIGHT", "No se pudo localizar el sensor RIGHT");
            insertString("Não foi possível localizar o sensor DOWN", "Não foi possível localizar o sensor DOWN", "Could not find the sensor DOWN", "No se pudo localizar el sensor DOWN");
            insertString("Ultrapassou o numero de passos.", "Ultrapassou o numero de passos.", "You have exceeded the number of steps.", "Sobrepasó el número de pasos.");
            insertString("Estourou tempo limite [Sistema de Projeção]", "Estourou tempo limite [Sistema de Projeção]", "Burst Timeout [Projection System]", "Ha tardado tiempo de espera [Sistema de Proyección]");
            // The key begins with a line break, which must be part of any lookup. Its Spanish text
            // is identical to that of the later variant using "aparelho". Translating that Spanish
            // sentence into English therefore returns one of two different English sentences,
            // depending on which key the scan finds first.
            insertString("\nVerifique os cabos e se o dispositivo está conectado", "\nVerifique os cabos e se o dispositivo está conectado", "\nCheck the cables and the device is connected", "\nVerifique los cables y si el dispositivo está conectado");
            insertString("Erro ao posicionar [Sistema de Projeção]", "Erro ao posicionar [Sistema de Projeção]", "Error when positioning [Projection System]", "Error al colocar [Sistema de proyección]");
            insertString("Acuidade inválida", "Acuidade inválida", "Invalid acuity", "Acuidad no válida");
            insertString("O valor de acuidade não pode ser vazio.", "O valor de acuidade não pode ser vazio.", "The acuity value can not be empty.", "El valor de la acuidad no puede ser vacío.");
            // Keys are case-sensitive, so "PERSONALIZADO" here and "Personalizado" further down
            // are separate entries that translate to "CUSTOM" and "Custom". In both, the Spanish
            // text equals the Portuguese, so Portuguese and Spanish input resolve to the same key.
            insertString("PERSONALIZADO", "PERSONALIZADO", "CUSTOM", "PERSONALIZADO");
            insertString("2-Zone", "2-Zone", "2-Zone", "2-Zone");
            insertString("3-Zone", "3-Zone", "3-Zone", "3-Zone");
            insertString("Relatório para Impressão", "Relatório para Impressão", "Printing  Report", "Informe para Imprimir");
            insertString("ID", "ID", "ID", "ID");
            insertString("Screening", "Screening", "Screening", "Screening");
            insertString("Exposição", "Exposição", "Exhibition", "Exposición");
            insertString("A camera não foi iniciada.", "A camera não foi iniciada.", "The camera was not started.", "La cámara no se inició.");
            insertString("A camera já está sendo usada.", "A camera já está sendo usada.", "The camera is already being used.", "La cámara ya está en uso.");
            insertString("Tempo de Resposta do Paciente", "Tempo de Resposta do Paciente", "Patient Response Time", "Tiempo de respuesta del paciente");
            insertString("Tempo:\n", "Tempo:\n", "Time:\n", "Tiempo:\n");
            insertString("Exame Blue Yellow", "Exame Blue Yellow", "Exam Blue Yellow", "Examen Blue Yellow");
            insertString("Alerta", "Alerta", "Alert", "Alerta");
            // "Id" is also the English and Spanish text of the key "CRM". getTextKey("Id") can
            // therefore return either key, and translating "Id" into Portuguese gives "Id" or
            // "CRM" depending on which entry the scan meets first. The uppercase "ID" entry is not
            // affected, because comparison is case-sensitive.
            insertString("Id", "Id", "Id", "Id");
            insertString("Médico possui exames.\n Exclua os exames e, assim, poderão ser removidos os dados do Médico.", "Médico possui exames.\n Exclua os exames e, assim, poderão ser removidos os dados do Médico.", "Doctor has exams.\n Exclude the exams so that Doctor data can be removed.", "Médico tiene exámenes.\n Excluye los exámenes y, por lo tanto, se pueden quitar los datos del médico.");
            insertString("Cancelar Cadastro", "Cancelar Cadastro", "Registration Canceled", "Cancelar Registro");
            insertString("Paciente possui exames.\n Exclua os exames e, assim, poderão ser removidos os dados do Paciente.", "Paciente possui exames.\n Exclua os exames e, assim, poderão ser removidos os dados do Paciente.", "Patient has exams. \n Delete the exams so the patient data can be removed.", "Paciente tiene exámenes. \n Eliminar las pruebas y por lo tanto los datos del paciente pueden ser quitados.");
            insertString("Confirmar Atualização", "Confirmar Atualização", "Confirm Update Atualização", "Confirmar");
            insertString("Confirmar Cadastro", "Confirmar Cadastro", "Confirm Registration", "Confirmar Registro");
            insertString("ERRO: Comprimento deve ser igual a largura.", "ERRO: Comprimento deve ser igual a largura.", "ERROR: Length must be equal to width.", "ERRO: Longitud debe ser igual a la anchura.");
            insertString("Branco", "Branco", "White", "Blanco");
            insertString("Verde", "Verde", "Green", "Verde");
            insertString("Ativado", "Ativado", "Activated", "Activado");
            insertString("Desativado", "Desativado", "Disabled", "Desactivado");
            insertString("\nVerifique os cabos e se o aparelho está conectado", "\nVerifique os cabos e se o aparelho está conectado", "\nCheck the cables and make sure the device is connected", "\nVerifique los cables y si el dispositivo está conectado");
            insertString("Não é possível iniciar o exame pois o campimetro está desconectado.", "Não é possível iniciar o exame pois o campimetro está desconectado.", "It is not possible to start the exam because the field is disconnected.", "No es posible iniciar el examen porque el campimetro está desconectado.");
            insertString("Mancha cega testada e não confirmada. O Exame será reiniciado.", "Mancha cega testada e não confirmada. O Exame será reiniciado.", "Blind spot tested and unconfirmed. The Exam will be restarted.", "Mancha ciega probada y no confirmada. El Examen se reiniciará.");
            insertString("Operação não permitida", "Operação não permitida", "Operation not allowed", "Operación no permitida");
            insertString("Não foi localizada a região da mancha cega.\n", "Não foi localizada a região da mancha cega.\n", "The blind spot region was not found.\n", "No se ha localizado la región de la mancha ciega.\n");
            insertString(" Ciente da situação, deseja continuar o exame? Caso não, o exame será reiniciado.", " Ciente da situação, deseja continuar o exame? Caso não, o exame será reiniciado.", " Aware of the situation, do you want to continue the exam? If not, the exam will be restarted", " ¿Es consciente de la situación, desea continuar el examen? Si no, el examen se reiniciará.");
            insertString("Você poderá continuar, porém a Perda de Fixação será desativada comprometendo a confiabilidade do exame.\n", "Você poderá continuar, porém a Perda de Fixação será desativada comprometendo a confiabilidade do exame.\n", "You can continue, but Fixed Loss will be disabled compromising the reliability of the exam.\n", "Usted podrá continuar, pero la Pérdida de Fijación será desactivada comprometiendo la confiabilidad del examen.\n");
            insertString("   - O outro olho está ocluso?\n", "   - O outro olho está ocluso?\n", "   - Is the other eye occluded?\n", "   - El otro ojo está ocluso?\n");
            insertString("   - O alinhamento está correto? \n", "   - O alinhamento está correto? \n", "   - Is the alignment correct? \n", "   - La alineación es correcta? \n");
            insertString("   - O olho em que está sendo feito o exame é o correto? \n", "   - O olho em que está sendo feito o exame é o correto? \n", "   - Is the eye on the exam being the correct one? \n", "   - ¿El ojo en que se está haciendo el examen es el correcto? \n");
            insertString("Verifique os seguintes itens: \n", "Verifique os seguintes itens: \n", "Check the following items: \n", "Compruebe los siguientes elementos: \n");
            insertString("Não é possível pausar na mancha cega.\nO teste de mancha cega será reiniciado.", "Não é possível pausar na mancha cega.\nO teste de mancha cega será reiniciado.", "It is not possible to pause in the blind spot. \nThe blind spot test will restart", "No se puede pausar en la mancha ciega. \nLo examen de mancha ciega se reiniciará.");
            insertString("Viu JOYSTICK", "Viu JOYSTICK", "Seen JOYSTICK", "Visto JOYSTICK");
            insertString("Não Viu JOYSTICK", "Não Viu JOYSTICK", "Didn't See JOYSTICK", "No Hay Visto JOYSTICK");
            insertString("Atenuação: ", "Atenuação: ", "Attenuation: ", "Atenuación: ");
            insertString("TESTANDO Ponto(", "TESTANDO Ponto(", "TESTING Point(", "TESTANDO Punto(");
            insertString("TESTANDO Ponto Exame(", "TESTANDO Ponto Exame(", "TESTING Exam Point(", "TESTANDO Punto Examen(");
            insertString("O arquivo de inicialização não contém a intensidade do estímulo da mancha cega.\n\nSerá utilizado o valor de 10dB", "O arquivo de inicialização não contém a intensidade do estímulo da mancha cega.\n\nSerá utilizado o valor de 10dB", "The initialization file does not contain the intensity of the blind spot stimulus.\n\nIt will be using the value of 10dB", "El archivo de inicio no contiene la intensidad del estímulo de la mancha ciega.\n\nSerá utilizado el valor de 10dB");
            insertString("Branco Alto", "Branco Alto", "High White", "Blanco Alto");
            insertString("Alto", "Alto", "High", "Alto");
            insertString("Dentro dos Limites Normais", "Dentro dos Limites Normais", "Inside the Normal Limits", "Dentro de los Límites Normales");
            insertString("Fora dos Limites Normais", "Fora dos Limites Normais", "Outside the Normal Limits", "Fuera de los Límites Normales");
            // This key is inserted again near the end with the same three texts. That second call
            // overwrites with identical values, so the entry stays as written here.
            insertString("Branco Baixo", "Branco Baixo", "Low White", "Blanco Bajo");
            insertString("Baixo", "Baixo", "Low", "Bajo");
            insertString("Sensibilidade Anormalmente Elevada", "Sensibilidade Anormalmente Elevada", "Abnormally High Sensitivity", "Anormalmente Alta Sensibilidad");
            insertString("Linha de Fronteira - Redução Geral da Sensibilidade", "Linha de Fronteira - Redução Geral da Sensibilidade", "Frontier Line - General Sensitivity Reduction", "Línea del Borde - Sensibilidad General Reducido");
            insertString("Redução Geral da Sensibilidade", "Redução Geral da Sensibilidade", "General Sensitivity Reduction", "Sensibilidad General Reducido");
            insertString("Cancelar", "Cancelar", "Cancel", "Cancelar");
            insertString("Acuidade", "Acuidade", "Acuity", "Acuidad");
            // The lowercase counterpart of "PERSONALIZADO": a separate entry with English text
            // "Custom".
            insertString("Personalizado", "Personalizado", "Custom", "Personalizado");
            insertString("Acuidade Visual", "Acuidade Visual", "Visual Acuity", "Acuidad Visual");
            insertString("Lat. Esquerdo", "Lat. Esquerdo", "Lat. Left", "Lat. Izquierdo");
            insertString("Lat.", "Lat.", "Lat.", "Lat.");
            insertString("Lateral Esquerdo", "Lateral Esquerdo", "Lateral Left", "Lateral Izquierdo");
            insertString("Lateral esquerdo", "Lateral esquerdo", "Lateral left", "Lateral izquierdo");
            insertString("Lat. Direito", "Lat. Direito", "Lat. Right", "Lat. Derecho");
            insertString("Lateral Direito", "Lateral Direito", "Lateral Right", "Lateral Derecho");
            insertString("Lateral direito", "Lateral direito", "Lateral right", "Lateral derecho");
            // Inserted again later with identical texts; the repeat overwrites with the same
            // values and changes nothing.
            insertString("Olho Direito", "Olho Direito", "Right Eye", "Ojo Derecho");
            insertString("Diâmetro Pupilar", "Diâmetro Pupilar", "Pupil Diameter", "Diámetro Pupilar");
            // This unaccented key and the accented "Diâmetro Pupilar" just above share the English
            // text "Pupil Diameter". Translating "Pupil Diameter" into Portuguese or Spanish
            // therefore yields the accented or unaccented form, whichever key the scan finds
            // first.
            insertString("Diametro Pupilar", "Diametro Pupilar", "Pupil Diameter", "Diametro Pupilar");
            insertString("Diâmetro", "Diâmetro", "Diameter", "Diámetro");
            insertString("Esf.", "Esf.", "Sph.", "Esf.");
            insertString("D. Pupilar:", "D. Pupilar:", "Pupil D.:", "D. Pupilar:");
            insertString("Acompanhamento de Exames", "Acompanhamento de Exames", "Examination Follow-up", "Seguimiento del Examen");
            insertString("Dados do Paciente", "Dados do Paciente", "Patient Data", "Datos del Paciente");
            insertString("Dados do paciente", "Dados do paciente", "Patient data", "Datos del paciente");
            insertString("Prontuário", "Prontuário", "Handbook", "Archivo");
            insertString("Prontuário do Paciente:", "Prontuário do Paciente:", "Patient Handbook:", "Archivo del Paciente:");
            insertString("Nome do Paciente:", "Nome do Paciente:", "Patient Name:", "Nombre del Paciente:");
            // Shares both its English text "Threshold maps" and its Spanish text "Mapas umbrales"
            // with the key "Mapas de limiares" further down. Translating either of those texts
            // into Portuguese returns "Mapa limiares" or "Mapas de limiares", depending on scan
            // order.
            insertString("Mapa limiares", "Mapa limiares", "Threshold maps", "Mapas umbrales");
            insertString("Gráficos de Tendência", "Gráficos de Tendência", "Trend Graphs", "Gráficos de Tendencia");
            insertString("Prontuário:", "Prontuário:", "Handbook:", "Archivo:");
            insertString("Nome", "Nome", "Name", "Nombre");
            insertString("Ativo", "Ativo", "Active", "Activo");
            // The Spanish text stored here starts in lowercase, but the same key is inserted again
            // further down with "Inactivo". After construction getTranslation("Español",
            // "Inativo") returns "Inactivo", and looking up the lowercase "inactivo" finds nothing
            // and throws.
            insertString("Inativo", "Inativo", "Inactive", "inactivo");
            // "Birth Date" is also the English text of "Nascimento". Translating "Birth Date" into
            // Portuguese gives "Data Nasc." or "Nascimento", depending on scan order.
            insertString("Data Nasc.", "Data Nasc.", "Birth Date", "Fecha Nasc.");
            insertString("Idade", "Idade", "Age", "Edad");
            insertString("lendo número de série...", "lendo número de série...", "reading serial number...", "leyendo número de serie...");
            insertString("Idade:", "Idade:", "Age:", "Edad:");
            insertString("Olho", "Olho", "Eye", "Ojo");
            insertString("Olho Esquerdo", "Olho Esquerdo", "Left Eye", "Ojo Izquierdo");
            insertString("Olho Direito", "Olho Direito", "Right Eye", "Ojo Derecho");
            insertString("Direito", "Direito", "Right", "Derecho");
            insertString("Esquerdo", "Esquerdo", "Left", "Izquierdo");
            insertString("Mapa", "Mapa", "Map", "Mapa");
            insertString("Mapa 24º", "Mapa 24º", "Map 24º", "Mapa 24º");
            insertString("Mapa 30º", "Mapa 30º", "Map 30º", "Mapa 30º");
            insertString("Mostrar mapas", "Mostrar mapas", "Show maps", "Mostrar mapas");
            insertString("Imprimir", "Imprimir", "Print", "Impresión");
            insertString("Mapas de limiares", "Mapas de limiares", "Threshold maps", "Mapas umbrales");
            insertString("Mapa numérico", "Mapa numérico", "Numeric map", "Mapa numérico");
            insertString("Mapa de pontos", "Mapa de pontos", "Points map", "Mapa de puntos");
            insertString("Mapa cinza", "Mapa cinza", "Gray map", "Gris mapa");
            insertString("Cinza", "Cinza", "Gray", "Gris");
            insertString("Abrir a ferramenta de backup e restauração o software do Evsalia será fechado.\nDeseja continuar", "Abrir a ferramenta de backup e restauração o software do Evsalia será fechado.\nDeseja continuar", "Opening the backup and restore tool will close the Evsalia software. \nYou want to continue", "Abrir la herramienta de copia de seguridad y restaurar el software de Evsalia se cerrará. \nDesea continuar");
            insertString("Mapa colorido", "Mapa colorido", "Colour map", "Mapa colorido");
            insertString("Desvio Padrão", "Desvio Padrão", "Standard Dev.", "Desv. Estándar");
            insertString("Desvio Total", "Desvio Total", "Total Deviation", "Desviación Total");
            // The spelling without a space is its own key, separate from "Desvio Total" just
            // above. Each translates only to its own texts.
            insertString("DesvioTotal", "DesvioTotal", "TotalDeviation", "DesviaciónTotal");
            insertString("Estatístico", "Estatístico", "Statistical", "Estadístico");
            insertString("Progressão dos índices", "Progressão dos índices", "Index progression", "Progresión del índice");
            insertString("Progressão do PSD", "Progressão do PSD", "PSD Progression", "Progresión del PSD");
            insertString("Progressão do  CPSD", "Progressão do  CPSD", "CPSD Progression", "Progresión del CPSD");
            insertString("Progressão do MD", "Progressão do MD", "MD Progression", "Progresión del MD");
            // The digits in this key are part of the stored text. A version with real numbers
            // filled in does not match, and getTranslation throws for it.
            insertString("Progressão: 00:0/ano", "Progressão: 00:0/ano", "Progression: 00:0/year", "Progresión: 00:0/año");
            insertString("Progressão:", "Progressão:", "Progression:", "Progresión:");
            insertString("Dados insuficientes para calcular.", "Dados insuficientes para calcular.", "Insufficient data to calculate", "Datos insuficientes para calcular");
            insertString("decibéis", "decibéis", "decibels", "decibelios");
            insertString("Curva de Bebie", "Curva de Bebie", "Bebie Curve", "Curva de Bebie");
            insertString("Curva de Bebie:", "Curva de Bebie:", "Bebie Curve:", "Curva de Bebie:");
            // This key is inserted again further down with the English text "Responsible Medical
            // Record", which replaces "Responsible Doctor Record" written here. After construction
            // "Responsible Doctor Record" appears nowhere in the table, so translating it throws
            // KeyNotFoundException.
            insertString("Cadastro Médico Responsável", "Cadastro Médico Responsável", "Responsible Doctor Record", "Registro Médico Responsable");
            insertString("CMR", "CMR", "RDR", "RMR");
            insertString("Novo Médico", "Novo Médico", "New Doctor", "Nuevo Médico");
            insertString("Atualizar Cadastro", "Atualizar Cadastro", "Update Record", "Actualizar Registro");
            insertString("Atualizar Dados", "Atualizar Dados", "Update Data", "Actualizar Datos");
            insertString("Excluir Cadastro", "Excluir Cadastro", "Delete Record", "Eliminar Registro");
            insertString("Confirmar Exclusão", "Confirmar Exclusão", "Confirm Exclusion", "Confirmar la Exclusión");
            insertString("Início", "Início", "Start", "Iniciar");
            // English and Spanish both store "Id:" for this key; any "Id:" in those languages maps
            // back to "CRM:".
            insertString("CRM:", "CRM:", "Id:", "Id:");
            insertString("CRM", "CRM", "Id", "Id");
            insertString("Cadastro Médico Responsável", "Cadastro Médico Responsável", "Responsible Medical Record", "Registro Médico Responsable");
            insertString("Lista de Pacientes", "Lista de Pacientes", "Patient List", "Lista de Pacientes");
            insertString("Busca", "Busca", "Search", "Buscar");
            insertString("Busca:", "Busca:", "Search:", "Buscar:");
            insertString("Novo Exame", "Novo Exame", "New Exam", "Nuevo Examen");
            insertString("Visualizar Exame", "Visualizar Exame", "View Exam", "Visualizar Examen");
            insertString("Paciente", "Paciente", "Patient", "Paciente");
            // English stores "Id Document" and Spanish "Id Documento". Together with the colon
            // form on the next call, this makes two separate keys that differ only by the colon.
            insertString("CPF", "CPF", "Id Document", "Id Documento");
            insertString("CPF:", "CPF:", "Id Document:", "Id Documento:");
            insertString("Nascimento", "Nascimento", "Birth Date", "Nacimiento");
            insertString("Nascimento:", "Nascimento:", "Birth Date:", "Nacimiento:");
            insertString("Novo Paciente", "Novo Paciente", "New Patient", "Nuevo Paciente");
            insertString("Exame", "Exame", "Exam", "Examen");
            insertString("Exame (min):", "Exame (min):", "Exam (min):", "Examen (min):");
            insertString("Limiar", "Limiar", "Threshold", "Umbral");
            insertString("Limiar 1", "Limiar 1", "Threshold 1", "Umbral 1");
            insertString("Advanced", "Advanced", "Advanced", "Advanced");
            insertString("BaseDados", "BaseDados", "DataBase", "BaseDatos");
            insertString("Dispositivo iniciando", "Dispositivo iniciando", "Starting device", "Dispositivo iniciando");
            insertString("O campimetro está sendo iniciado. Aguarde até a finalização.", "O campimetro está sendo iniciado. Aguarde até a finalização.", "The campimetro is being started. Please wait until finalization.", "El campimetro está siendo iniciado. Espere hasta la finalización.");
            insertString("Full Threshold", "Full Threshold", "Full Threshold", "Full Threshold");
            insertString("Dispositivo conectado", "Dispositivo conectado", "Device connected", "Dispositivo conectado");
            insertString("Dispositivo desconectado", "Dispositivo desconectado", "Device disconnected", "Dispositivo disconectado");
            insertString("Número de Série: - ", "Número de Série: - ", "Serial Number: - ", "Numero de serie: - ");
            insertString("Central", "Central", "Central", "Central");
            // A one-letter key matches only a text that is exactly that letter. The Spanish "y"
            // and the English "and" map back here only when passed alone, never as part of a
            // longer string.
            insertString("e", "e", "and", "y");
            insertString("Mínimo: ", "Mínimo: ", "Minimum: ", "Mínimo: ");
            insertString("Mínimo:", "Mínimo:", "Minimum:", "Mínimo:");
            // The Spanish text "Mínimo" of this unaccented key equals the Portuguese text of the
            // accented key "Mínimo" further down. getTextKey("Mínimo") can return either key, so a
            // Portuguese translation of "Mínimo" may come back without the accent.
            insertString("Minimo", "Minimo", "Minimum", "Mínimo");
            insertString("Máximo: ", "Máximo: ", "Maximum: ", "Máximo: ");
            insertString("Máximo:", "Máximo:", "Maximum:", "Máximo:");
            insertString("Valor inválido", "Valor inválido", "Invalid value", "Valor no válido");
            insertString("Valor incorreto", "Valor incorreto", "Incorrect value", "Valor no incorrecto");
            insertString("O valor é inválido.\n Favor inserir um valor entre ", "O valor é inválido.\n Favor inserir um valor entre ", "The value is invalid. \n Please enter a value between ", "El valor no es válido. \n Introduzca un valor entre ");
            // Inserted again later with identical texts, so the repeat does not change this entry.
            insertString("Ocorreu um erro ao abrir o arquivo de ajuda.", "Ocorreu um erro ao abrir o arquivo de ajuda.", "There was an error opening the help file.", "Se produjo un error al abrir el archivo de ayuda.");
            insertString("Azul", "Azul", "Blue", "Azul");
            insertString("\nO exame será cancelado", "\nO exame será cancelado", "\nO exam will be canceled", "\nEl examen se cancelará");
            insertString("Testando Mancha Cega", "Testando Mancha Cega", "Testing Blind Spot", "Prueba de la Mancha Ciega");
            insertString(" Ciente da situação, deseja continuar o exame com a Perda de Fixação desativada? Caso não, será localizada a Mancha Cega e ativada a Perda de Fixação.", " Ciente da situação, deseja continuar o exame com a Perda de Fixação desativada? Caso não, será localizada a Mancha Cega e ativada a Perda de Fixação.", " Aware of the situation, do you want to continue the examination with Fixed Loss Off? If not, the Blind Spot will be located and Fixed Loss will be activated.", " ¿Consciente de la situación, desea continuar el examen con la Pérdida de Fijación desactivada? Si no, se ubicará la Mancha Ciega y activada la Pérdida de Fijación");
            insertString("Você poderá continuar o exame, porém  a confiabilidade estará comprometida.\n", "Você poderá continuar o exame, porém  a confiabilidade estará comprometida.\n", "You can continue the exam, but reliability is compromised.\n", "Usted podrá continuar el examen, pero la confiabilidad estará comprometida.\n");
            insertString("A verificação da Perda de Fixação esta desativada.\n", "A verificação da Perda de Fixação esta desativada.\n", "Fixed Loss check is disabled. \n", "La verificación de la Pérdida de Fijación está desactivada. \n");
            insertString("LateralDireto", "LateralDireto", "RightSide", "LateralDerecho");
            insertString("Diamante", "Diamante", "Diamond", "Diamante");
            insertString("O campo nome possui informações incoerentes.", "O campo nome possui informações incoerentes.", "The name field has inconsistent information.", "El campo nombre tiene información incoherente.");
            insertString("O campo telefone possui informações incoerentes.", "O campo telefone possui informações incoerentes.", "The phone field has inconsistent information.", "El campo teléfono tiene información incoherente.");
            insertString("O campo endereço possui informações incoerentes.", "O campo endereço possui informações incoerentes.", "The name address has inconsistent information.", "El campo de dirección tiene información incoherente.");
            insertString("Ocorreu um erro ao abrir o arquivo de ajuda.", "Ocorreu um erro ao abrir o arquivo de ajuda.", "There was an error opening the help file.", "Se produjo un error al abrir el archivo de ayuda.");
            insertString("todos os Arquivos", "todos os Arquivos", "all the Files", "todos los Archivos");
            insertString("Arquivos de banco de dados", "Arquivos de banco de dados", "Database files", "Archivos de base de datos");
            insertString("Ligado", "Ligado", "Switched on", "Activado");
            // Its Spanish text "Desactivado" is also the Spanish text of "Desativado". Translating
            // "Desactivado" into English yields "Disabled" or "Switched off", depending on scan
            // order.
            insertString("Desligado", "Desligado", "Switched off", "Desactivado");
            insertString("SemFixacao", "SemFixacao", "NoFixation", "SinFijación");
            insertString("LED Fixação", "LED Fixação", "LED Fixation", "LED Fijación");
            insertString("Número de Série: ", "Número de Série: ", "Serial Number: ", "Numero de Serie: ");
            insertString("Número de série: ", "Número de série: ", "Serial number: ", "Numero de serie: ");
            insertString("O hardware não apresenta número de série válido.", "O hardware não apresenta número de série válido.", "The hardware does not show a valid serial number.", "El hardware no muestra el número de serie válido.");
            insertString("O software não o encontrou o arquivo de inicialização", "O software não o encontrou o arquivo de inicialização", "The sofware did not found the initialization file", "El software no encontró el archivo de inicio");
            insertString("Você não poderá realizar exames devido a este erro. Clique em Sim para continuar ou Não para sair.\nEntre em contato com a assistência técnica.", "Você não poderá realizar exames devido a este erro. Clique em Sim para continuar ou Não para sair.\nEntre em contato com a assistência técnica.", "You will not be able to run exams because of this error. Click Yes to continue or No to exit. \n Contact technical support", "Usted no podrá realizar exámenes debido a este error. Haga clic en Sí para continuar o No para salir. \nEntre en contacto con el servicio técnico.");
            insertString("carregando interface...", "carregando interface...", "loading interface...", "carregando interfaz...");
            insertString("Erro Crítico", "Erro Crítico", "Critical Error", "Erro Crítico");
            insertString("carregando ini...", "carregando ini...", "loading ini...", "carregando ini...");
            insertString("carregando pacientes...", "carregando pacientes...", "loading patients...", "carregando pacientes...");
            insertString("carregando exames...", "carregando exames...", "loading exams...", "carregando examenes...");
            insertString("carregando dados da clínica...", "carregando dados da clínica...", "loading clinic's data", "carregando datos de la clínica...");
            insertString("configurando parâmetros...", "configurando parâmetros...", "setting parameters...", "configurando parámetros...");
            insertString("Configuração", "Configuração", "Settings", "Configuración");
            insertString("conectando...", "conectando...", "connecting...", "conectando...");
            insertString("Dispositivo desconectado. Verifique se o campimetro está ligado e os cabos conectados.", "Dispositivo desconectado. Verifique se o campimetro está ligado e os cabos conectados.", "Device disconnected, check that the campimeter is on and the cables are connected", "Dispositivo desconectado. Compruebe que el campimetro está conectado y los cables conectados.");
            insertString("Dispositivo não conectado", "Dispositivo não conectado", "Device not connected", "Dispositivo no conectado");
            insertString("Limiar 2", "Limiar 2", "Threshold 2", "Umbral 2");
            insertString("Limiar 3", "Limiar 3", "Threshold 3", "Umbral 3");
            // Repeats the previous call exactly; the indexer overwrite leaves the entry unchanged.
            insertString("Limiar 3", "Limiar 3", "Threshold 3", "Umbral 3");
            insertString("Infográfico", "Infográfico", "Infographic", "Infografía");
            insertString("Acima do limiar", "Acima do limiar", "Above the threshold", "Acima do limiar");
            insertString("Abaixo do limiar", "Abaixo do limiar", "Below the threshold", "Abajo do limiar");
            insertString("Limiares Referência", "Limiares Referência", "Reference Threshold", "Referencia Limiar");
            insertString("Referência", "Referência", "Reference", "Referencia");
            insertString("Os dados da clinica foram salvos.", "Os dados da clinica foram salvos.", "Clinic data has been saved.", "Los datos de la clínica se guardaron.");
            insertString("referência", "referência", "reference", "referencia");
            insertString("Erro ao salvar.\n", "Erro ao salvar.\n", "Error saving.\n", "Error al guardar.\n");
            insertString("Violação de acesso.\n", "Violação de acesso.\n", "Access violation.\n", "Infracción de acceso.\n");
            insertString("Não há imagem na caixa.\n", "Não há imagem na caixa.\n", "There is no image in the box.\n", "No hay imagen en la caja.\n");
            insertString("Caminho inválido ou não encontrado.\n", "Caminho inválido ou não encontrado.\n", "Path not found or not found.\n", "Ruta no válida o no encontrada.\n");
            insertString("Alterações salvas", "Alterações salvas", "Saved changed", "Cambios guardados");
            insertString("Não existem mapas a serem exibidos.", "Não existem mapas a serem exibidos.", "There is no maps to be shown", "No hay mapas que se mostrarán.");
            insertString("Deseja realmente deletar o exame visualizado?", "Deseja realmente deletar o exame visualizado?", "Do you really wish to delete the previewed exam?", "¿Desea realmente suprimir el examen visualizado?");
            // "Referência", "Referencia" and the lowercase "referência" are three separate keys.
            // The first two both have the English text "Reference", so translating "Reference"
            // into Portuguese returns one of the two capitalized spellings, depending on scan
            // order.
            insertString("Referencia", "Referencia", "Reference", "Referencia");
            insertString("Cadastro não alterado. Favor tentar outra vez.", "Cadastro não alterado. Favor tentar outra vez.", "Registration not changed. Please try again.", "Registro no modificado. Favor intentar otra vez.");
            insertString("Nome inválido. Favor inserir outro Valor.", "Nome inválido. Favor inserir outro Valor.", "Invalid name. Please enter another value.", "Nombre inválido. Introduzca otro valor.");
            insertString("Número de CRM inválido. Favor inserir outro Valor.", "Número de CRM inválido. Favor inserir outro Valor.", "Invalid CRM number. Please enter another Value.", "Número de CRM no válido. Por favor introduzca otro Valor");
            insertString("Erro ao inserir cadastro no Banco de Dados.\n Entre em contato com a Assistência Técnica imediatamente!", "Erro ao inserir cadastro no Banco de Dados.\n Entre em contato com a Assistência Técnica imediatamente!", "Error inserting new register in the Data Base. \n Contact Technical Support immediately!", "Error al insertar registros en la base de datos. \n Por favor póngase en contacto con el Soporte Técnico de inmediato!");
            insertString("Atenção", "Atenção", "Attention", "Atención");
            insertString("Deseja realmente excluir esse Médico?", "Deseja realmente excluir esse Médico?", "Do you really wish to delete this Doctor?", "¿Desea realmente excluir a ese Médico?");
            insertString("Deseja realmente excluir esse paciente?", "Deseja realmente excluir esse paciente?", "Do you really wish to delete this patient?", "¿Desea borrar este paciente?");
            insertString("Confirmação", "Confirmação", "Confirmation", "Confirmación");
            insertString("Gerenciar", "Gerenciar", "Manage", "Gestión");
            insertString("Médico", "Médico", "Doctor", "Médico");
            insertString("Sobre", "Sobre", "About", "Sobre");
            insertString("Produto", "Produto", "Product", "Producto");
            insertString("Visualizar Ajuda", "Visualizar Ajuda", "View Help", "Ver Ayuda");
            insertString("Acompanhamento de exames", "Acompanhamento de exames", "Exam follow-up", "Seguimiento de exámenes");
            insertString("Sair", "Sair", "Leave", "Salir");
            insertString("Ajuda", "Ajuda", "Help", "Ayuda");
            insertString("Backup/Restore", "Backup/Restore", "Backup/Restore", "Backup/Restore");
            insertString("Não foi possível excluir o cadastro.\n", "Não foi possível excluir o cadastro.\n", "Could not delete the registration.\n", "No se pudo eliminar el registro.\n");
            insertString("Desativar a Perda de Fixação fará com que a Mancha Cega seja desativada.\n Com isto, a qualidade do exame será comprometida, visto que a Perda de Fixação é uma das técnicas de validação de exame.\n Se está seguro dessa mudança clique em OK. Caso contrário clique em Cancelar.", "Desativar a Perda de Fixação fará com que a Mancha Cega seja desativada.\n Com isto, a qualidade do exame será comprometida, visto que a Perda de Fixação é uma das técnicas de validação de exame.\n Se está seguro dessa mudança clique em OK. Caso contrário clique em Cancelar.", "Disabling Fixed Loss will cause the Blind Spot to be disabled. \nWith this, the quality of the exam will be compromised, since Fix Loss is one of the exam validation techniques.\n If you are sure of this change click OK, otherwise click Cancel.", "Desactivar la Pérdida de Fijación hará que la Mancha Ciega sea desactivada. \nCon esto, la calidad del examen será comprometida, ya que la Pérdida de Fijación es una de las técnicas de validación de examen. \nSi está seguro de ese cambio haga clic En Aceptar, de lo contrario, haga clic en Cancelar.");
            insertString("Esconder", "Esconder", "Hide", "Ocultar");
            insertString("Aviso", "Aviso", "Warning", "Advertencia");
            insertString("Erro ao abrir ferramenta de backup.\nDetalhes:\n", "Erro ao abrir ferramenta de backup.\nDetalhes:\n", "Error at opening backup tool.\nDetails:\n", "Error al abrir la herramienta de copia de seguridad.\nDetalles:\n");
            insertString("Ferramenta de backup e restauração não encontrada.", "Ferramenta de backup e restauração não encontrada.", "Backup and restore tool not found.", "No se encuentra la herramienta de copia de seguridad y restauración.");
            insertString("Exame em andamento - Valores em dB", "Exame em andamento - Valores em dB", "Exam in progress - Values \u200B\u200Bin dB", "Examen en curso - Valores en dB");
            insertString("Pronto para iniciar", "Pronto para iniciar", "Ready to start", "Listo para empezar");
            insertString("Não há médico cadastrado", "Não há médico cadastrado", "There is no doctor registered", "No hay médico registrado");
            insertString("Insira um cadastro de médico responsável.", "Insira um cadastro de médico responsável.", "Please enter a responsible medical record.", "Introduzca un registro de médico responsable.");
            insertString("Não é possível realizar exames pois o equipamento está se referenciando.\n Aguarde o referenciamento.", "Não é possível realizar exames pois o equipamento está se referenciando.\n Aguarde o referenciamento.", "It is not possible to perform tests because the equipment is referencing. \n Wait for referencing.", "No es posible realizar exámenes porque el equipo se está refiriendo. \n Espere la referencia.");
            insertString("Não é possível realizar exames pois o equipamento está desligado, os cabos desconectados ou  ocorreu algum outro tipo de erro crítico.\nVerifique se o aparelho está ligado e se o cabo de comunicação está conectado.", "Não é possível realizar exames pois o equipamento está desligado, os cabos desconectados ou  ocorreu algum outro tipo de erro crítico.\nVerifique se o aparelho está ligado e se o cabo de comunicação está conectado.", "It is not possible to perform tests because the equipment is switched off, the cables disconnected or some other type of critical error occurred. \nCheck that the device is connected and the communication cable is connected.", "No es posible realizar exámenes porque el equipo está apagado, los cables desconectados o ocurrió algún otro tipo de error crítico. \nCompruebe que el aparato está encendido y que el cable de comunicación está conectado.");
            insertString("Deseja realmente abandonar a visualização de exame?", "Deseja realmente abandonar a visualização de exame?", "Do you really want to leave the exam view?", "¿Desea realmente abandonar la visualización de examen?");
            insertString("Não foi possível excluir o  exame.\n\n", "Não foi possível excluir o  exame.\n\n", "The exam could not be deleted.\n\n", "No se pudo excluir el examen.\n\n");
            insertString("Não há mais exames a serem exibidos deste paciente.", "Não há mais exames a serem exibidos deste paciente.", "There are no further exams to be exhibited from this patient.", "No hay más exámenes que aparecer en este paciente.");
            insertString("referenciando sensor central com novo centro de fixação...", "referenciando sensor central com novo centro de fixação...", "referencing central sensor with new fixing center...", "referenciando al sensor central con nuevo centro de fijación...");
            insertString("Erro de referenciamento", "Erro de referenciamento", "Referral error", "Error de referencia");
            insertString("Erro", "Erro", "Error", "Error");
            insertString("Apagado", "Apagado", "Erased", "Borrado");
            insertString("Deseja realmente sair?", "Deseja realmente sair?", "Do you really want to leave?", "¿Quieres realmente salir?");
            insertString("Não foi possível carregar algumas informações.\n", "Não foi possível carregar algumas informações.\n", "Could not load some information.\n", "No se pudo cargar alguna información.\n");
            insertString("Erro ao carregar dados", "Erro ao carregar dados", "Error at loading data", "Error al cargar datos");
            insertString("Índice fora da matriz.\n", "Índice fora da matriz.\n", "Index outside the array.\n", "Índice fuera de la matriz.\n");
            insertString("A caixa de imagem está vazia.", "A caixa de imagem está vazia.", "The image box is empty.", "El cuadro de imagen está vacío.");
            insertString("Paciente Viu o Estímulo.  Valor do status: ", "Paciente Viu o Estímulo.  Valor do status: ", "Patient Seen the Stimulus.  Status Value: ", "El paciente ven el estímulo.  Valor del estado: ");
            insertString("Paciente Não Viu o Estímulo.  Valor do Status: ", "Paciente Não Viu o Estímulo.  Valor do Status: ", "Patient Did Not See the Stimulus.  Status Value: ", "El paciente no vio el estímulo.  Valor del Estado: ");
            insertString("A posição do sensor central está incorreta. O sensor não foi encontrado", "A posição do sensor central está incorreta. O sensor não foi encontrado", "The position of the center sensor is incorrect. Sensor not found", "La posición del sensor central es incorrecta. No se encontró el sensor");
            insertString("A posição do sensor inferior está incorreta. O sensor não foi encontrado", "A posição do sensor inferior está incorreta. O sensor não foi encontrado", "The position of the lower sensor is incorrect. Sensor not found", "La posición del sensor inferior es incorrecta. No se encontró el sensor");
            insertString("A posição do sensor superior está incorreta. O sensor não foi encontrado", "A posição do sensor superior está incorreta. O sensor não foi encontrado", "The position of the upper sensor is incorrect. Sensor not found", "La posición del sensor superior es incorrecta. No se encontró el sensor");
            insertString("A posição do sensor esquerdo está incorreta. O sensor não foi encontrado", "A posição do sensor esquerdo está incorreta. O sensor não foi encontrado", "The position of the left sensor is incorrect. Sensor not found", "La posición del sensor izquierdo es incorrecta. No se encontró el sensor");
            insertString("A posição do sensor direito está incorreta. O sensor não foi encontrado", "A posição do sensor direito está incorreta. O sensor não foi encontrado", "The position of the right sensor is incorrect. Sensor not found", "La posición del sensor derecho es incorrecta. No se encontró el sensor");
            insertString("referenciando sensor inferior...", "referenciando sensor inferior...", "referencing lower sensor...", "referenciando al sensor inferior...");
            insertString("referenciando sensor esquerdo...", "referenciando sensor esquerdo...", "referencing left sensor...", "referenciando al sensor izquierdo...");
            insertString("referenciando sensor direito...", "referenciando sensor direito...", "referencing right sensor...", "referenciando al sensor derecho...");
            insertString("referenciando sensor superior...", "referenciando sensor superior...", "referencing upper sensor...", "referenciando al sensor superior...");
            // Keys like this one end partway through a label. Text appended after it, such as
            // measured values, makes the combined string unmatched, so only the fragment itself
            // can be translated.
            insertString("A posição do sensor inferior está incorreta.\nDiferença:\nΔx: ", "A posição do sensor inferior está incorreta.\nDiferença:\nΔx: ", "The position of the lower sensor is incorrect.\nDifference:\nΔx: ", "La posición del sensor inferior es incorrecta.\nDiferencia:\nΔx: ");
            insertString("A posição do sensor esquerdo está incorreta.\nDiferença:\nΔx: ", "A posição do sensor esquerdo está incorreta.\nDiferença:\nΔx: ", "The position of the left sensor is incorrect.\nDifference:\nΔx: ", "La posición del sensor izquierdo es incorrecta.\nDiferencia:\nΔx: ");
            insertString("A posição do sensor superior está incorreta.\nDiferença:\nΔx: ", "A posição do sensor superior está incorreta.\nDiferença:\nΔx: ", "The position of the upper sensor is incorrect.\nDifference:\nΔx: ", "La posición del sensor superior es incorrecta.\nDiferencia:\nΔx: ");
            insertString("A posição do sensor direito está incorreta.\nDiferença:\nΔx: ", "A posição do sensor direito está incorreta.\nDiferença:\nΔx: ", "The position of the right sensor is incorrect.\nDifference:\nΔx: ", "La posición del sensor derecho es incorrecta.\nDiferencia:\nΔx: ");
            insertString("referenciando sensor central...", "referenciando sensor central...", "referencing central sensor...", "haciendo referencia al sensor central...");
            insertString("A posição do sensor central está incorreta.\nDiferença:\nΔx: ", "A posição do sensor central está incorreta.\nDiferença:\nΔx: ", "The position of the central sensor is incorrect\nDifference:\nΔx: ", "La posición del sensor central es incorrecta.\nDiferencia:\nΔx: ");
            insertString("Não há nenhum exame sendo exibido para gerar um relatório. Selecione algum exame.", "Não há nenhum exame sendo exibido para gerar um relatório. Selecione algum exame.", "There is no exam being shown to generate a report. Select some exam.", "No hay ningún examen que se muestra para generar un informe. Seleccione un examen.");
            insertString("Dados Incorretos", "Dados Incorretos", "Incorrect Data", "Datos Incorrectos");
            insertString("Dados do exame", "Dados do exame", "Exam data", "Datos del examen");
            insertString("A posição do sensor central ainda está incorreta.\nDiferença:\nΔx: ", "A posição do sensor central ainda está incorreta.\nDiferença:\nΔx: ", "The position of the central sensor is still incorrect.\nDifference:\nΔx: ", "La posición del sensor central sigue siendo incorrecta.\nDiferencia:\nΔx: ");
            insertString("Número de prontuário inválido. Favor inserir outro Valor.", "Número de prontuário inválido. Favor inserir outro Valor.", "Record number is not valid. Please enter another value.", "Número del registros no es válido. Por favor, introduzca otro valor.");
            insertString("Nome inválido. Favor inserir nome correto.", "Nome inválido. Favor inserir nome correto.", "Invalid name. Please insert correct name.", "Nombre no válido. Por favor, introduzca el nombre correcto.");
            insertString("Número de CPF inválido. Favor inserir outro Valor.", "Número de CPF inválido. Favor inserir outro Valor.", "Document Id number not valid. Pleae insert another Value", "Número de ID no es válido. Por favor, introduzca otro Valor.");
            insertString("A data de nascimento coincide com a data de hoje. Favor inserir outro Valor.", "A data de nascimento coincide com a data de hoje. Favor inserir outro Valor.", "Birth Date is the same as today's date. Please insert another Value.", "La fecha de nacimiento coincide con la fecha de hoy. Por favor, introduzca otro valor.");
            insertString("Data de Nascimento:", "Data de Nascimento:", "Birth Date:", "Fecha de Nacimiento:");
            insertString("Data Nasc.:", "Data Nasc.:", "Birth Date:", "Fecha de Nac.:");
            insertString("Cadastro não realizado. Favor tentar outra vez.", "Cadastro não realizado. Favor tentar outra vez.", "Registration not completed. Please try again.", "Register sin cumplirse. Por favor, inténtelo de nuevo.");
            insertString("Numerico_Lim3", "Numerico_Lim3", "Numerico_Lim3", "Numerico_Lim3");
            insertString("Confirmar Alterações", "Confirmar Alterações", "Confirm Changes", "Confirmar Cambios");
            insertString("Responsável pelo Exame:", "Responsável pelo Exame:", "Responsible for the Exam:", "Responsable para el examen:");
            insertString("Numerico_Lim2", "Numerico_Lim2", "Numerico_Lim2", "Numerico_Lim2");
            insertString("Numerico_Lim1", "Numerico_Lim1", "Numerico_Lim1", "Numerico_Lim1");
            insertString("Numerico_Lim", "Numerico_Lim", "Numerico_Lim", "Numerico_Lim");
            insertString("Diferença entre", "Diferença entre", "Difference between", "Diferencia entre");
            insertString("limiar medido e", "limiar medido e", "measured threshold and", "limiar mesurado y");
            // Writes "limiar referência" with the texts of the previous entry. The same key is
            // inserted again a few calls later, and that call replaces all three texts, so none of
            // the values written here remain after construction.
            insertString("limiar referência", "limiar medido e", "measured threshold and", "limiar mesurado y");
            insertString("Entre zero(dB) e", "Entre zero(dB) e", "Between zero(dB) and", "Entre cero(dB) y");
            insertString("Abaixo de zero(dB)", "Abaixo de zero(dB)", "Below zero(dB)", "Abajo de cero(dB)");
            // Replaces the three texts stored for this key a few calls earlier. Because
            // insertString assigns through the indexer, the overwrite succeeds, and these are the
            // values getTranslation returns for "limiar referência".
            insertString("limiar referência", "limiar referência", "threshold reference", "limiar referencia");
            insertString("Exames Realizados", "Exames Realizados", "Performed Exams", "Examen Realizados");
            insertString("Nome do Paciente", "Nome do Paciente", "Patient's Name", "Nombre del Paciente");
            insertString("Data", "Data", "Date", "Fecha");
            insertString("Hora", "Hora", "Time", "Hora");
            insertString("Controle de Exame", "Controle de Exame", "Exam Control", "Control de Examen");
            insertString("Falso Positivo", "Falso Positivo", "False Positive", "Falso Positivo");
            insertString("Falso Negativo", "Falso Negativo", "False Negative", "Falso Negativo");
            insertString("Perda de Fixação", "Perda de Fixação", "Loss of Fixation", "Perdida de Fijación");
            insertString("Pontos checados:", "Pontos checados:", "Checked points:", "Puntos comprobados:");
            insertString("Pontos plotados:", "Pontos plotados:", "Plotted points:", "Puntos trazado:");
            insertString("Flutuação", "Flutuação", "Fluctuation", "Fluctuación");
            // English and Spanish share the texts "On" and "Off" for these two keys, so "On" in
            // either language maps back to "Liga", and "Off" to "Desliga".
            insertString("Liga", "Liga", "On", "On");
            insertString("Desliga", "Desliga", "Off", "Off");
            insertString("Tempos", "Tempos", "Timing", "Tiempo");
            insertString("Tempo", "Tempo", "Time", "Tiempo");
            insertString("Máximo", "Máximo", "Maximum", "Máximo");
            insertString("Mínimo", "Mínimo", "Minimum", "Mínimo");
            insertString("Resposta média (ms):", "Resposta média (ms):", "Average response (ms):", "Respuesta promedio (ms):");
            insertString("Espera (ms):", "Espera (ms):", "Waiting (ms):", "Espera (ms):");
            insertString("Programa", "Programa", "Program", "Programa");
            insertString("Exame cancelado. Pronto para iniciar", "Exame cancelado. Pronto para iniciar", "Exam canceled. Ready to start", "Examen cancelado, listo para iniciar");
            insertString("Exame salvo. Pronto para iniciar novo exame", "Exame salvo. Pronto para iniciar novo exame", "Exam saved. Ready to start new exam", "Examen saved. Listo para iniciar nuevo examen");
            insertString("Estratégia", "Estratégia", "Strategy", "Estrategia");
            insertString("Threshold Relativo", "Threshold Relativo", "Relative Threshold", "Threshold Relativo");
            insertString("Threshold por idade", "Threshold por idade", "Threshold by age", "Threshold por edad");
            insertString("Threshold Fixo", "Threshold Fixo", "Fixed Threshold", "Threshold Fijo");
            insertString("EXAME PAUSADO PELO PACIENTE", "EXAME PAUSADO PELO PACIENTE", "EXAM PAUSED BY THE PATIENT", "EXAMEN EN PAUSA POR EL PACIENTE");
            insertString("Pausado pelo paciente", "Pausado pelo paciente", "Paused by the patient", "Pausado por el paciente");
            insertString("Pausado pelo operador", "Pausado pelo operador", "Paused by the operator", "Pausado por el operador");
            // This unaccented key without a trailing space is separate from "Estímulo: " on the
            // next call. Note that the Spanish text here is accented, while the key is not.
            insertString("Estimulo:", "Estimulo:", "Stimulate:", "Estímulo:");
            insertString("Estímulo: ", "Estímulo: ", "Stimulate: ", "Estímulo: ");
            insertString("Cupula:", "Cupula:", "Cupula:", "Cupula:");
            // This key is inserted again further down with the English text "Dome:", which
            // replaces "Cúpula:" written here. After construction, getTranslation("English",
            // "Cúpula:") returns "Dome:".
            insertString("Cúpula:", "Cúpula:", "Cúpula:", "Cúpula:");
            insertString("Branca", "Branca", "White", "Blanca");
            insertString("Camera não foi encontrada. Verifique se o equipamento está ligado e o cabo conectado.", "Camera não foi encontrada. Verifique se o equipamento está ligado e o cabo conectado.", "Camera not found. Make sure the device is turned on and that the cable is connected.", "No se encontró la cámara. Compruebe que el equipo está conectado y el cable conectado.");
            insertString("Amarela", "Amarela", "Yellow", "Amarilla");
            insertString("Amarelo", "Amarelo", "Yellow", "Amarillo");
            insertString("anos", "anos", "years", "años");
            insertString("Índice", "Índice", "Index", "Índice");
            insertString("Tendencia", "Tendencia", "Trend", "Tendencia");
            insertString("ano", "ano", "year", "año");
            // Month abbreviations are plain entries. "Mar", "Jun" and "Nov" are the same in all
            // three languages and translate to themselves, while "Set" and "Out" become "Sep" and
            // "Oct" in English.
            insertString("Jan", "Jan", "Jan", "Ene");
            insertString("Fev", "Fev", "Feb", "Feb");
            insertString("Mar", "Mar", "Mar", "Mar");
            insertString("Abr", "Abr", "Apr", "Abr");
            insertString("Mai", "Mai", "May", "May");
            insertString("Jun", "Jun", "Jun", "Jun");
            insertString("Jul", "Jul", "Jul", "Jul");
            insertString("Ago", "Ago", "Aug", "Ago");
            insertString("Set", "Set", "Sep", "Sep");
            insertString("Out", "Out", "Oct", "Oct");
            insertString("Nov", "Nov", "Nov", "Nov");
            insertString("Dez", "Dez", "Dec", "Dic");
            insertString("Fixação: Diamante", "Fixação: Diamante", "Fixation: Diamond", "Fijación: Diamante");
            insertString("Fixação:", "Fixação:", "Fixation:", "Fijación:");
            insertString("Operação", "Operação", "Operation", "Operación");
            insertString("Pontos do Exame", "Pontos do Exame", "Exam Points", "Puntuación del examen");
            insertString("Atenuação", "Atenuação", "Attenuation", "Atenuación");
            insertString("JoyStick", "JoyStick", "JoyStick", "JoyStick");
            insertString("TotalPontos", "TotalPontos", "TotalPoints", "PuntosTotales");
            insertString("Total Pontos:", "Total Pontos:", "Total Points:", "Puntos Totales:");
            insertString("Responsável:", "Responsável:", "Responsible:", "Responsable:");
            insertString("Nome do Responsável", "Nome do Responsável", "Responsible Name", "Nombre del Responsable");
            insertString("Paciente:", "Paciente:", "Patient:", "Paciente:");
            insertString("Data:", "Data:", "Date:", "Fecha:");
            insertString("PSD: ", "PSD: ", "PSD: ", "PSD: ");
            insertString("MD: ", "MD: ", "MD: ", "MD: ");
            insertString("P. Fix: ", "P. Fix: ", "P. Fix: ", "P. Fix: ");
            insertString("F. Neg: ", "F. Neg: ", "F. Neg: ", "F. Neg: ");
            insertString("F. Pos: ", "F. Pos: ", "F. Pos: ", "F. Pos: ");
            // "SF: NA" and "SF: " on the next call are separate keys, because only whole values
            // match. A value built from "SF: " plus a number is not in the table.
            insertString("SF: NA", "SF: NA", "SF: NA", "SF: NA");
            insertString("SF: ", "SF: ", "SF: ", "SF: ");
            insertString("CPSD: NA", "CPSD: NA", "CPSD: NA", "CPSD: NA");
            insertString("CPSD: ", "CPSD: ", "CPSD: ", "CPSD: ");
            insertString("Não aplicado", "Não aplicado", "Not applied", "No aplicado");
            insertString("Cor Estímulo:", "Cor Estímulo:", "Color Stimulus:", "Estímulo de Color:");
            insertString("Cor", "Cor", "Color", "Color:");
            insertString("Tamanho Estímulo:", "Tamanho Estímulo:", "Stimulus Size:", "Tamaño Estímulo:");
            insertString("Tamanho", "Tamanho", "Size", "Tamaño");
            insertString("Hora:", "Hora:", "Time:", "Hora:");
            insertString("Acompanhamento", "Acompanhamento", "Follow-up", "Seguimiento");
            insertString("Excluir Exame", "Excluir Exame", "Delete Exam", "Eliminar Examen");
            insertString("Laudo", "Laudo", "Report", "Informe");
            insertString("Laudo:", "Laudo:", "Report:", "Informe:");
            insertString("Observações", "Observações", "Observations", "Observaciones");
            insertString("Observações:", "Observações:", "Observations:", "Observaciones:");
            insertString("Salvar Laudo e Observações", "Salvar Laudo e Observações", "Save Report and Observations", "Guardar Informe y Observaciones");
            insertString("Tipo de Mapa", "Tipo de Mapa", "Map Type", "Tipo de Mapa");
            insertString("Pontos", "Pontos", "Points", "Puntos");
            insertString("pontos", "pontos", "points", "puntos");
            insertString("3D", "3D", "3D", "3D");
            insertString("Numérico", "Numérico", "Numeric", "Numérico");
            insertString("Legenda", "Legenda", "Label", "Leyenda");
            insertString("Limiares Ref.", "Limiares Ref.", "Threshold Ref.", "Umbrales Ref.");
            insertString("Calculando Limiar Foveal (dB)", "Calculando Limiar Foveal (dB)", "Calculating Foveal Threshold (dB)", "Calculando Umbral Foveal (dB)");
            insertString("Numerico", "Numerico", "Numeric", "Numerico");
            insertString("Desconectado", "Desconectado", "Disconnected", "Desconectado");
            insertString("O dispositivo foi desconectado e o exame será descartado.", "O dispositivo foi desconectado e o exame será descartado.", "Device has been disconnected and the exam will be discarded.", "El dispositivo se ha desconectado y el examen se descartará.");
            // Begins with a closing unit and a line break; the stored fragment is matched only as
            // a whole.
            insertString(" dB)\nSim para Novo Exame \nNão para continuar assim mesmo", " dB)\nSim para Novo Exame \nNão para continuar assim mesmo", " dB)\nYes for New Exam \nNo to stay as it is", " dB)\nSim para Nuevo Examen \nNo para continuar así mismo");
            insertString(" dB\n Abaixo do esperado! (", " dB\n Abaixo do esperado! (", " dB\n Below the expected! (", " dB\n Debajo de lo esperado! (");
            insertString("Limiar foveal = ", "Limiar foveal = ", "Foveal threshold = ", "Umbral foveal = ");
            insertString("Escala Colorida", "Escala Colorida", "Colourful Scale", "Escala Colorida");
            insertString("Colorido", "Colorido", "Colourful", "Colorido");
            insertString("Escala Cinza", "Escala Cinza", "Gray Scale", "Gris Escala");
            insertString("Abrir Relatório", "Abrir Relatório", "Open Report", "Abrir Informe");
            insertString("Abrir Relatório", "Abrir Relatório", "Open Report", "Abrir Informe");
            insertString("Programa:", "Programa:", "Program:", "Programa:");
            insertString("Periférico 30-60:", "Periférico 30-60:", "Peripheral 30-60:", "Periférico 30-60:");
            insertString("O programa ", "O programa ", "The program ", "El programa ");
            insertString(" não existe.", " não existe.", " does not exist.", "  não existe.");
            insertString("Vazio", "Vazio", "Void", "Vacío");
            insertString("Periférico 30-60", "Periférico 30-60", "Peripheral 30-60", "Periférico 30-60");
            insertString("Central 30°", "Central 30°", "Central 30°", "Central 30°");
            insertString("Central 24°", "Central 24°", "Central 24°", "Central 24°");
            insertString("Central 10°", "Central 10°", "Central 10°", "Central 10°");
            insertString("Mácula", "Mácula", "Macula", "Macula");
            insertString("SatFast", "SatFast", "SatFast", "SatFast");
            insertString("ERRO. Estratégia não existe", "ERRO. Estratégia não existe", "ERROR. Strategy does not exist", "ERROR. La estrategia no existe");
            insertString("ERRO ao buscar o nome do arquivo", "ERRO ao buscar o nome do arquivo", "ERROR fetching file name", "ERROR al buscar el nombre del archivo");
            insertString("Não há exames suficientes para realizar um Fast Threshold, para o paciente selecionado.\n Selecione outra estratégia.", "Não há exames suficientes para realizar um Fast Threshold, para o paciente selecionado.\n Selecione outra estratégia.", "There are not enough exams to perform a Fast Threshold for the selected patient.\n Select another strategy.", "No hay exámenes suficientes para realizar un Fast Threshold, para el paciente seleccionado.\n Seleccione otra estrategia.");
            insertString("Estratégia:", "Estratégia:", "Strategy:", "Estrategia:");
            insertString("Fast Threshold", "Fast Threshold", "Fast Threshold", "Fast Threshold");
            insertString("Olho:", "Olho:", "Eye:", "Ojo:");
            insertString("Idade no exame:", "Idade no exame:", "Age in exam:", "Edad in examen:");
            insertString("Idade no Exame:", "Idade no Exame:", "Age in Exam:", "Edad in Examen:");
            insertString("Flutuação:", "Flutuação:", "Fluctuation:", "Fluctuación:");
            insertString("Inativo", "Inativo", "Inactive", "Inactivo");
            insertString("Deseja realmente cancelar o exame?", "Deseja realmente cancelar o exame?", "Do you really want to cancel the exam?", "¿Desea realmente cancelar el examen?");
            insertString("Deseja realizar novo exame?\nSim para Novo Exame \nNão para Visualizar Exame", "Deseja realizar novo exame?\nSim para Novo Exame \nNão para Visualizar Exame", "Do you want to perform new exam?\nYes for New Exam \nNo for Exam View", "¿Desea realizar un nuevo examen?\nSim para nuevo examen \nNo para Visualizar Examen");
            insertString("Realizar Novo Exame", "Realizar Novo Exame", "Perform New Exam", "Realizar Nuevo Examen");
            insertString("Exame não concluido.\n", "Exame não concluido.\n", "Exam not completed.\n", "Examen no completado.\n");
            insertString("Exame não concluido.", "Exame não concluido.", "Exam not completed.", "Examen no completado.");
            insertString("Exame salvo com sucesso.", "Exame salvo com sucesso.", "Exam saved with success.", "Examen salvo con éxito.");
            insertString("Valor de gContIgual: ", "Valor de gContIgual: ", "gContEqual value: ", "Valor de gContIgual: ");
            insertString("Valor da dados.gContG: ", "Valor da dados.gContG: ", "data.gContG value: ", "Valor da dados.gContG: ");
            insertString("Perda de Fixação:", "Perda de Fixação:", "Fixation Loss:", "Perdida de Fijación:");
            insertString("Falso Positivo:", "Falso Positivo:", "False Positive:", "Falso Positivo:");
            insertString("Falso Negativo:", "Falso Negativo:", "False Negative:", "Falso Negativo:");
            insertString("Total de Pontos:", "Total de Pontos:", "Total Points:", "Total de Puntos:");
            insertString("Duração (min):", "Duração (min):", "Duration (min):", "Duración (min):");
            insertString("Acuidade:", "Acuidade:", "Acuity:", "Acuidad:");
            // This repeat of "Cúpula:" replaces the English text from the earlier call with
            // "Dome:". The Portuguese and Spanish texts stay the same, so the entry now translates
            // differently only in English.
            insertString("Cúpula:", "Cúpula:", "Dome:", "Cúpula:");
            insertString("Cúpula: ", "Cúpula: ", "Dome: ", "Cúpula: ");
            insertString("Luz de Fundo:", "Luz de Fundo:", "Background Light:", "Luz de Fondo:");
            insertString("Luz de Fundo", "Luz de Fundo", "Background Light", "Luz de Fondo");
            insertString("Branco Baixo", "Branco Baixo", "Low White", "Blanco Bajo");
            insertString("Limiar Foveal (dB):", "Limiar Foveal (dB):", "Foveal Threshold (dB):", "Umbral Foveal (dB):");
            insertString("LimiarFoveal (dB):", "LimiarFoveal (dB):", "FovealThreshold (dB):", "UmbralFoveal (dB):");
            insertString("Linha de Fronteira", "Linha de Fronteira", "Border Line", "Línea fronteriza");
            insertString("Estímulo", "Estímulo", "Stimulus", "Estímulo");
            // Repeats the previous call with identical texts; the entry is unchanged.
            insertString("Estímulo", "Estímulo", "Stimulus", "Estímulo");
            insertString("Cor:", "Cor:", "Colour:", "Cor:");
            insertString("Vermelha", "Vermelha", "Red", "Rojo");
            insertString("Vermelho", "Vermelho", "Red", "Rojo");
            insertString("Procurar Limiares Incoerentes", "Procurar Limiares Incoerentes", "Searching Incoherent Thresholds", "Buscar Umbrales Incoherentes");
            insertString("Tamanho:", "Tamanho:", "Size:", "Tamaño:");
            insertString("Índices Globais", "Índices Globais", "Global Indexes", "Índices Globales");
            insertString("Lente de Ensaio", "Lente de Ensaio", "Test Lens", "Lente de Prueba");
            insertString("Lentes de Ensaio", "Lentes de Ensaio", "Test Lens", "Lentes de Prueba");
            insertString("Esférico:", "Esférico:", "Spherical:", "Esférica:");
            insertString("Eixo:", "Eixo:", "Axis:", "Eje:");
            insertString("Cilíndrico:", "Cilíndrico:", "Cylindrical:", "Cilíndrica:");
            insertString("D. Pup.", "D. Pup.", "Pup. D.", "D. Pup.");
            insertString("LbMapa", "LbMapa", "LbMap", "LbMapa");
            insertString("Mapa 1", "Mapa 1", "Map 1", "Mapa 1");
            insertString("Mapa 2", "Mapa 2", "Map 2", "Mapa 2");
            insertString("Mapa 3", "Mapa 3", "Map 3", "Mapa 3");
            insertString("Mapa 4", "Mapa 4", "Map 4", "Mapa 4");
            insertString("Informações da Clínica", "Informações da Clínica", "Clinic Information", "La Información Clínica");
            insertString("Informações do Exame", "Informações do Exame", "Exam Information", "Información del Examen");
            insertString("Nome:", "Nome:", "Name:", "Nombre:");
            insertString("Telefone:", "Telefone:", "Phone:", "Teléfono:");
            insertString("Endereço:", "Endereço:", "Address:", "Dirección:");
            insertString("Logo:", "Logo:", "Logo:", "Logotipo:");
            insertString("Cidade:", "Cidade:", "City:", "Ciudad:");
            insertString("Estado:", "Estado:", "State:", "Estado:");
            insertString("&Procurar...", "&Procurar...", "&Search...", "&Búsqueda...");
            insertString("&Cancelar", "&Cancelar", "&Cancel", "&Cancelar");
            insertString("&Salvar", "&Salvar", "&Save", "&Guardar");
            insertString("Ferramentas do Sistema", "Ferramentas do Sistema", "System Tools", "Herramientas del Sistema");
            insertString("Ferramentas do sistema", "Ferramentas do sistema", "System tools", "Herramientas del sistema");
            insertString("Data e Hora", "Data e Hora", "Date and Time", "Fecha y Hora");
            insertString("Painel de controle", "Painel de controle", "Control Panel", "Panel de Control");
            insertString("Impressoras", "Impressoras", "Printers", "Impressoras");
            insertString("Índices de correção", "Índices de correção", "Correction indexes", "Los Índices de Ajuste");
            insertString("Cil.:", "Cil.:", "Cyl.:", "Cil.:");
            insertString("Usar valores inseridos", "Usar valores inseridos", "Use inserted values", "Utilizar valores insertados");
            insertString("Valores", "Valores", "Values", "Valores");
            insertString("Calcular valores baseados na idade", "Calcular valores baseados na idade", "Calculate values based on age", "Calcular los valores basados \u200B\u200Ben la edad");
            insertString("Transpor valores para cilindropositivo", "Transpor valores para cilindropositivo", "Transpose values \u200B\u200Bfor positive cylinder", "Transposición de valores para cilindropositivo");
            insertString("Índices de correção", "Índices de correção", "Correction indexes", "Los Índices de Ajuste");
            insertString("Esf.:", "Esf.:", "Sph.:", "Esf.:");
            insertString("Mapa Detalhado", "Mapa Detalhado", "Detailed Map", "Mapa Detallado");
            insertString("Sobre", "Sobre", "About", "Sobre");
            insertString("\nCorreção cilíndrica: ", "\nCorreção cilíndrica: ", "\nCylindrical correction: ", "\nCorrección cilíndrica: ");
            insertString("Os valores calculados foram:\nCorreção esférica: ", "Os valores calculados foram:\nCorreção esférica: ", "The calculated values \u200B\u200Bwere:\nSpherical correction: ", "Los valores calculados fueron:\nCorrección esférica: ");
            insertString("Mapa Detalhado", "Mapa Detalhado", "Detailed Map", "Mapa Detallado");
            insertString("Campimetro de Projeção Evsalia", "Campimetro de Projeção Evsalia", "Evsalia Projection Campimeter", "Campimetro de Proyección Evsalia");
            insertString("Versão 1.0", "Versão 1.0", "Version 1.0", "Versión 1.0");
            insertString("Versão", "Versão", "Version", "Versión");
            insertString("Serial do Evsalia: ", "Serial do Evsalia: ", "Evsalia Serial: ", "Serial de Evsalia: ");
            insertString("Versão Firmware: ", "Versão Firmware: ", "Firmware Version: ", "Versión Firmware: ");
            insertString("Copyright", "Copyright", "Copyright", "Copyright");
            insertString("Empresa", "Empresa", "Company", "Empresa");
            insertString("Clinica:", "Clinica:", "Clinic:", "Clinica:");
            insertString("Clinica", "Clinica", "Clinic", "Clinica");
            insertString("ERRO. Programa não Existente", "ERRO. Programa não Existente", "ERROR. Non-existent program", "ERROR. Programa no Existente");
            // Same key and texts as the earlier "Versão Firmware: " call; the overwrite has no
            // effect.
            insertString("Versão Firmware: ", "Versão Firmware: ", "Firmware Version: ", "Versión Firmware: ");
            insertString("Nro. Série Evsalia: ", "Nro. Série Evsalia: ", "Serial Nu   mber Evsalia: ", "Nro. Serie Evsalia: ");
            insertString("Versão: ", "Versão: ", "Version: ", "Versión: ");
            insertString("Versão:", "Versão:", "Version:", "Versión:");
            insertString("CAMPÍMETRO DE PROJEÇÃO", "CAMPÍMETRO DE PROJEÇÃO", "PROJECTION CAMPIMETER", "CAMPIMETRO DE PROYECCIÓN");
            insertString("carregando", "carregando", "loading", "cargando");
            // This key has no space and no accent, and it translates to "PatternDeviation". It is
            // separate from "Desvio Padrão", whose English text is "Standard Dev.".
            insertString("DesvioPadrao", "DesvioPadrao", "PatternDeviation", "DesviacionEstandar");
            // Last insert. Once it returns, the constructor stores the language, and the table
            // stays as filled here unless a caller changes the public dictionary.
            insertString("Configurações e Ferramentas", "Configurações e Ferramentas", "Settings and Tools", "Configuración y Herramientas");
        }
    }
}
