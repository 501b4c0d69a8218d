/*
 * Drives a bench measurement over a serial port for one power-supply model, and shows, charts and
 * exports the results. The constructor fills in the rated values of the chosen model from the
 * database, picks a picture and sets up four time-based chart series. Once a port is chosen in the
 * combo box, the buttons write short commands starting with '#' to it, and the DataReceived
 * handler keeps only the latest line the device sends. The start/stop button toggles a background
 * Read loop that parses that line once a second into a DataTable and the charts. On stop it shows
 * the final values and writes every collected row to Measures.xlsx.
 */
using LiveCharts;
using LiveCharts.Configurations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Color = System.Windows.Media.Color;

namespace Wpf207Project1._0
{
    /// <summary>
    /// Логика взаимодействия для MeasureWindow.xaml
    /// </summary>
    public partial class MeasureWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// The one port shared by every handler. Only PortName and BaudRate are set, in
        /// ComboBox_SelectionChanged, and every other setting keeps the SerialPort default.
        /// </summary>
        SerialPort serialPort1 = new SerialPort();
        /// <summary>
        /// Set by each constructor call, so it holds the most recently created MeasureWindow. Drag
        /// calls DragMove through it.
        /// </summary>
        public static MeasureWindow Instance;

        /// <summary>
        /// Written on the serial event thread and read by the Read loop. Each new line replaces the
        /// previous one, and it is never cleared after it has been parsed.
        /// </summary>
        private string ReceivedData;
        /// <summary>
        /// The four series are filled by Read from the same frame: ChartValues takes output
        /// current, ChartValues1 output voltage, ChartValues2 main current and ChartValues3 main
        /// voltage.
        /// </summary>
        public ChartValues<MeasureModel> ChartValues { get; set; }
        public ChartValues<MeasureModel> ChartValues1 { get; set; }
        public ChartValues<MeasureModel> ChartValues2 { get; set; }
        public ChartValues<MeasureModel> ChartValues3 { get; set; }
        /// <summary>
        /// X values are DateTime ticks, so the axis label turns a tick count back into a time and
        /// shows only its seconds.
        /// </summary>
        public Func<double, string> DateTimeFormatter { get; set; }
        public double AxisStep { get; set; }
        public double AxisUnit { get; set; }
        private ApplicationContext db;
        /// <summary>
        /// Collects one row per parsed frame for the spreadsheet export. Its five columns are added
        /// on the first start/stop click, before the first Read loop runs. It is never cleared, so
        /// every export holds all rows since the window opened.
        /// </summary>
        DataTable dt = new DataTable("Table");
        public MeasureWindow(string curModel)
        {
            InitializeComponent();
            Instance = this;
            db = new ApplicationContext();
            // Every row is compared with curModel. If ids repeat, the last match fills the fields.
            // If nothing matches, voltage stays 0, and the load currents computed later are then
            // 0.
            List<Specification> FromDb = db.Specifications.ToList();
            foreach (var model in FromDb)
            {
                if (model.id == curModel)
                {
                    voltage = model.OutputVoltage;
                    textCurModel.Text = curModel;
                    textCurOutputVoltage.Text = model.OutputVoltage.ToString();
                    textCurOutputCurrent.Text = model.OutputCurrent.ToString();
                    textCurOutputPower.Text = model.OutputPower.ToString();
                    textCurVoltageStability.Text = model.VoltageStability.ToString();
                    textCurLinearStability.Text = model.LinearStability.ToString();
                    textCurLoadStability.Text = model.LoadStability.ToString();
                    textCurWeight.Text = model.Weight.ToString();
                    textCurLevelNoise.Text = model.LevelNoise.ToString();
                    textCurOverheat.Text = model.Overheat.ToString();
                    textCurActiveInsulationResistance.Text = model.ActiveInsulationResistance.ToString();
                    textCurOutputVoltageRange.Text = model.OutputVoltageRange.ToString();
                    textCurFixingTime.Text = model.FixingTime.ToString();
                    textCurInputVoltageRangeAC.Text = model.InputVoltageRangeAC.ToString();
                    textCurInputVoltageRangeDC.Text = model.InputVoltageRangeDC.ToString();
                    textCurFrequency.Text = model.Frequency.ToString();
                    textCurOperatingCurrentAC.Text = model.OperatingCurrentAC.ToString();
                    textCurOperatingCurrentDC.Text = model.OperatingCurrentDC.ToString();
                    textCurStartingCurrent.Text = model.StartingCurrent.ToString();
                    textCurLeakageCurrent.Text = model.LeakageCurrent.ToString();
                    textCurExcessLoad.Text = model.ExcessLoad.ToString();
                    textCurExcessVoltage.Text = model.ExcessVoltage.ToString();
                    textCurStandard.Text = model.Standard.ToString();
                    textCurBreakdownVoltage.Text = model.BreakdownVoltage.ToString();
                    textCurElectromagneticCompatibility.Text = model.ElectromagneticCompatibility.ToString();
                    textCurNoiseImmunity.Text = model.NoiseImmunity.ToString();
                    textCurTimeToFailure.Text = model.TimeToFailure.ToString();
                    textCurDimensions.Text = model.Dimensions.ToString();
                    textCurEfficiency.Text = model.Efficiency.ToString();
                }
            }
            // "NES" is tested before "RS", so a model name that holds both gets the NES picture.
            if (curModel.Contains("NES"))
            {
                Image img = new Image();
                BitmapImage src = new BitmapImage();
                src.BeginInit();
                src.UriSource = new Uri("Pictures/NES.png", UriKind.Relative);
                src.DecodePixelWidth = 500;
                src.EndInit();
                img.Source = src;
                img.Height = 200;
                img.Width = 200;
                imagePanel.Children.Add(img);
            }
            else if (curModel.Contains("RS"))
            {
                Image img = new Image();
                BitmapImage src = new BitmapImage();
                src.BeginInit();
                src.UriSource = new Uri("Pictures/RS.png", UriKind.Relative);
                src.DecodePixelWidth = 200;
                src.EndInit();
                img.Source = src;
                img.Height = 200;
                img.Width = 200;
                imagePanel.Children.Add(img);
            }
            else
            {
                Image img = new Image();
                BitmapImage src = new BitmapImage();
                src.BeginInit();
                src.UriSource = new Uri("Pictures/noPhoto.png", UriKind.Relative);
                src.DecodePixelWidth = 200;
                src.EndInit();
                img.Source = src;
                img.Height = 200;
                img.Width = 200;
                imagePanel.Children.Add(img);
            }
            // Registers the mapping globally for MeasureModel: X is the timestamp in ticks and Y
            // is the measured value. This is the reason AxisMax, AxisMin and AxisStep are all
            // expressed in ticks.
            Charting.For<MeasureModel>(Mappers.Xy<MeasureModel>()
                .X(model => model.DateTime.Ticks)   
                .Y(model => model.Value));       

            ChartValues = new ChartValues<MeasureModel>();
            ChartValues1 = new ChartValues<MeasureModel>();
            ChartValues2 = new ChartValues<MeasureModel>();
            ChartValues3 = new ChartValues<MeasureModel>();

            DateTimeFormatter = value => new DateTime((long)value).ToString("ss");

            AxisStep = TimeSpan.FromSeconds(1).Ticks;
            AxisUnit = TimeSpan.TicksPerSecond;

            // Sets an initial five-second window around the current time, so the chart has limits
            // before any sample arrives.
            SetAxisLimits(DateTime.Now);

            IsReading = false;
            buttonTurnOn.Content = "Включить";

            // Bindings in the XAML resolve against this window's properties, such as the chart
            // series and the axis limits.
            DataContext = this;
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(SerPort_DataReceived);
            // Closing the window, by any way, ends the reading loop and releases the port.
            Closed += (s, e) => { IsReading = false; serialPort1.Close(); };

        }

        private void Button_CurRes1_Click(object sender, RoutedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                // Computes the expected load current as voltage / R scaled by the percentage.
                // Example: with voltage 12 and a percentage of 50, the result is 12 / 1.5 * 0.5 =
                // 4 A.
                double R = 1.5;
                double Value = Convert.ToDouble(textBox1Res1.Text) + double.Parse(textBox2Res1.Text, System.Globalization.CultureInfo.InvariantCulture);
                double CurRes1 = (voltage / R) * Value / 100;
                // The percentage is inverted and scaled to 0..255: 0 % sends 255 and 99.99 % sends
                // about 0.03. Example: 50.25 gives (49.75 * 2.55) = 126.86. The number is
                // formatted with a decimal point whatever the culture, as the device reads it.
                Value = Math.Round((100 - Value) * 2.55,2);
                String command1 = Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                CurRes1 = Math.Round(CurRes1, 3);
                TextCurRes1.Text = CurRes1.ToString();
                // The command for the first load is "#d1r" followed by the scaled value and a
                // newline.
                serialPort1.Write("#d1r" + command1 + "\n");
            }
            else
            {
                MessageBox.Show("Подключите COM PORT");
            }
        }

        private void Button_CurRes2_Click(object sender, RoutedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                // Same steps as Button_CurRes1 with R = 5.64. Example: voltage 12 and 25 % give 12
                // / 5.64 * 0.25 = 0.532 A, and (75 * 2.55) = 191.25 is sent.
                double R = 5.64;
                double Value = Convert.ToDouble(textBox1Res2.Text) + double.Parse(textBox2Res2.Text, System.Globalization.CultureInfo.InvariantCulture);
                double CurRes2 = (voltage / R) * Value / 100;
                Value = Math.Round((100 - Value) * 2.55, 2);
                String command2 = Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                CurRes2 = Math.Round(CurRes2, 3);
                TextCurRes2.Text = CurRes2.ToString();
                serialPort1.Write("#d2r" + command2 + "\n");
            }
            else
            {
                MessageBox.Show("Подключите COM PORT");
            }
        }

        private void Button_CurRes3_Click(object sender, RoutedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                // Same steps with R = 15. Example: voltage 12 and 100 % give 0.8 A, and the
                // command value is 0.
                double R = 15;
                double Value = Convert.ToDouble(textBox1Res3.Text) + double.Parse(textBox2Res3.Text, System.Globalization.CultureInfo.InvariantCulture);
                double CurRes3 = (voltage / R) * Value / 100;
                Value = Math.Round((100 - Value) * 2.55, 2);
                String command3 = Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                CurRes3 = Math.Round(CurRes3, 3);
                TextCurRes3.Text = CurRes3.ToString();
                serialPort1.Write("#d3r" + command3 + "\n");
            }
            else
            {
                MessageBox.Show("Подключите COM PORT");
            }
        }
        /// <summary>
        /// Runs on a thread owned by SerialPort, not on the UI thread. ReadLine blocks until the
        /// port's NewLine arrives, so ReceivedData only ever holds a whole line or a timeout-free
        /// wait.
        /// </summary>
        private void SerPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            ReceivedData = serialPort1.ReadLine();
        }
        private double _axisMax;
        private double _axisMin;
        /// <summary>
        /// Setting AxisMax or AxisMin raises PropertyChanged, so the bound chart axis moves with
        /// every sample. IsReading raises no notification.
        /// </summary>
        public double AxisMax
        {
            get { return _axisMax; }
            set
            {
                _axisMax = value;
                OnPropertyChanged("AxisMax"); 
            }
        }
        public double AxisMin
        {
            get { return _axisMin; }
            set
            {
                _axisMin = value;
                OnPropertyChanged("AxisMin");
            }
        }
        public bool IsReading { get; set; }

        /// <summary>
        /// The rated output voltage of the selected model. Only the three load buttons use it.
        /// </summary>
        private double voltage = 0.0;

        /// <summary>
        /// These four values hold the last parsed frame. They persist across ticks, so a tick with
        /// no new or no valid line charts the previous numbers again, starting from 0.
        /// </summary>
        private double currentMain = 0.0;
        private double voltageMain = 0.0;

        private double currentMeas = 0.0;
        private double voltageMeas = 0.0;

        // Counts the starts, so that a Read loop knows whether a later start has replaced it.
        private int readRun = 0;

        /// <summary>
        /// Runs on a pool thread until IsReading turns false or a later start replaces it. It
        /// samples every 1000 ms, appends a row to dt and extends all four chart series.
        /// </summary>
        private void Read(int run)
        {
            while (IsReading)
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // Sets the sampling period. Lines that arrive during the sleep overwrite one
                // another, and only the last one is parsed.
                Thread.Sleep(1000);
                // A loop stopped, or replaced by a new start, while it slept adds nothing more.
                if (!IsReading || run != readRun) break;
                var now = DateTime.Now;
                // Because ReceivedData is not cleared, an unchanged line is parsed again and added
                // to dt once more on each tick.
                var Measure = ReceivedData;
                if (Measure != null)
                {
                    try
                    {
                        int indA = Measure.IndexOf('A');
                        int indB = Measure.IndexOf('B');

                        int indC = Measure.IndexOf('C');
                        int indD = Measure.IndexOf('D');

                        int indE = Measure.IndexOf('E');

                        // A frame looks like "A<i>B<u>C<U>D<I>E". Each value lies between two marker
                        // letters. All five letters must be present and in order A<B<C<D<E, or
                        // Substring throws and the line is skipped. Example: "A1500B9.89C220D300E"
                        // gives currentMeas 1.5, voltageMeas 108.4, voltageMain 220 and currentMain 0.3.
                        string resultA = Measure.Substring(indA + 1, indB-indA-1);
                        // The first field is divided by 1000, and the fourth is treated the same
                        // way at currentMain.
                        currentMeas = Convert.ToDouble(resultA)/1000;
                        string resultB = Measure.Substring(indB+1,indC - indB-1);
                        voltageMeas = Convert.ToDouble(resultB);
                        // Scales the raw value by 108.38 / 9.89 and rounds to one decimal.
                        // Example: 5.0 becomes 54.8.
                        voltageMeas = Math.Round(voltageMeas*108.38/9.89, 1);
                        string resultC = Measure.Substring(indC+1,indD - indC-1);
                        voltageMain = Convert.ToDouble(resultC);
                        string resultD = Measure.Substring(indD+1,indE - indD-1);
                        currentMain = Convert.ToDouble(resultD)/1000;
                    
                        // Locked, because the stop click enumerates dt on the UI thread.
                        lock (dt) dt.Rows.Add(DateTime.Now, currentMeas, voltageMeas,currentMain,voltageMain);
                    }
                    catch (Exception ex) when (ex is ArgumentOutOfRangeException || ex is FormatException)
                    {
                        // A partial or garbled line is skipped, and reading goes on.
                    }

                }


                // Points are appended on every tick, even when no line has arrived yet, and all
                // four series share the same timestamp.
                ChartValues.Add(new MeasureModel
                {
                    DateTime = now,
                    Value = currentMeas
                });
                ChartValues1.Add(new MeasureModel
                {
                    DateTime = now,
                    Value = voltageMeas
                });
                ChartValues2.Add(new MeasureModel
                {
                    DateTime = now,
                    Value = currentMain
                });
                ChartValues3.Add(new MeasureModel
                {
                    DateTime = now,
                    Value = voltageMain
                });
                // Moves the visible window to follow the newest sample.
                SetAxisLimits(now);
                // Only the ChartValues series is kept to at most 150 points, by dropping its
                // oldest point.
                if (ChartValues.Count > 150) ChartValues.RemoveAt(0);
            }
        }

        /// <summary>
        /// Shows a five-second window: four seconds back and one second ahead of now. Example: at
        /// 12:00:10 the axis runs from 12:00:06 to 12:00:11.
        /// </summary>
        private void SetAxisLimits(DateTime now)
        {
            AxisMax = now.Ticks + TimeSpan.FromSeconds(1).Ticks; 
            AxisMin = now.Ticks - TimeSpan.FromSeconds(4).Ticks; 
        }
        /// <summary>
        /// One button both starts and stops a run. The IsReading flag picks which branch runs.
        /// </summary>
        private void InjectStopOnClick(object sender, RoutedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                // SpreadsheetDocument.Create replaces the file on every click, both on start and
                // on stop. While another program holds the file open, the click changes nothing.
                SpreadsheetDocument spreadsheetDocument;
                try
                {
                    spreadsheetDocument = SpreadsheetDocument.Create("Measures.xlsx", SpreadsheetDocumentType.Workbook);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("Закройте файл Measures.xlsx");
                    return;
                }
                
                // Builds a workbook with a single sheet named "Measures" that points at the new
                // worksheet part. Rows are appended to sheetData only on stop.
                WorkbookPart workbookPart = spreadsheetDocument.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(new SheetData());
                Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.AppendChild(new Sheets());
                Sheet sheet = new Sheet()
                {
                    Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = "Measures"
                };
                sheets.Append(sheet);
                SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
        

            try
                {
                    
                    // On later clicks the first Add throws, because the column name already
                    // exists. The empty catch swallows that error, so the columns are added only
                    // once.
                    dt.Columns.Add("Time", typeof(DateTime));
                    dt.Columns.Add("Output Current", typeof(Double));
                    dt.Columns.Add("Output Voltage", typeof(Double));
                    dt.Columns.Add("Main Current", typeof(Double));
                    dt.Columns.Add("Main Voltage", typeof(Double));
                    
                }
                catch
                {

                }
                IsReading = !IsReading;
                if (IsReading)
                {
                    // On start, the freshly created document is closed with no rows. The device
                    // gets "#i", and readRun is bumped before the task starts, so any older loop
                    // sees that a later start has replaced it and exits.
                    spreadsheetDocument.Close();
                    buttonTurnOn.Content = "Выключить";
                    serialPort1.Write("#i\n");
                    int run = ++readRun;
                    Task.Factory.StartNew(() => Read(run));
                }
                else
                {
                    // On stop, the displayed values come from the last frame. currentMeas and
                    // currentMain are rounded in place before they are shown.
                    currentMeas = Math.Round(currentMeas, 3);
                    TextCurrent.Text = Convert.ToString(currentMeas);
                    TextVoltage.Text = Convert.ToString(voltageMeas);
                    // Output power is the product of voltage and current, left unrounded.
                    TextPower.Text = Convert.ToString(voltageMeas * currentMeas);
                    TextVoltageMain.Text = Convert.ToString(voltageMain);
                    currentMain = Math.Round(currentMain, 2);
                    TextCurrentMain.Text = Convert.ToString(currentMain);
                    TextPowerMain.Text = Convert.ToString(Math.Round(voltageMain * currentMain, 2));
                    // Efficiency is output power over main power, as a percentage. Example: 12 V *
                    // 2 A over 220 V * 0.15 A gives 24 / 33 * 100 = 72.73. With a main power of 0,
                    // double division gives Infinity or NaN instead of throwing.
                    TextEfficiency.Text = Convert.ToString(Math.Round(voltageMeas * currentMeas / (voltageMain * currentMain) * 100, 2));
                    buttonTurnOn.Content = "Включить";
                    // Sends the stop command. The background loop exits when its current sleep
                    // ends.
                    serialPort1.Write("#s\n");
                    // Header row written first. Its texts are used as they stand.
                    String[] headers = { "Time", "Output Current, A", "Output Voltage, B", "Main Current, A", "Main Voltage, B" };
                    Row r = new Row();
                    for (int i = 0; i < headers.Length; i++)
                    {
                        Cell cell = new Cell()
                        {
                            CellValue = new CellValue(headers[i]),
                            DataType = CellValues.String
                        };
                        r.Append(cell);

                    }
                    sheetData.Append(r);
                    // Holds dt while copying, so Read cannot add a row during the enumeration.
                    // Every cell, the time included, is written as a string formatted with the UI
                    // thread's culture.
                    lock (dt)
                    foreach (DataRow row in dt.Rows)
                    {
                        Row r1 = new Row();
                        
                        for (int i = 0; i < row.ItemArray.Length; i++)
                        {
                            Cell cell = new Cell()
                            {
                                
                                CellValue = new CellValue(row[i].ToString()),
                                DataType = CellValues.String
                            };
                            r1.Append(cell);
                        }
                        sheetData.Append(r1);
                        
                    }
                    
                    // The workbook is saved before Close, so the rows reach the file.
                    workbookPart.Workbook.Save();
                    // Закрыть для редактирования документ
                    spreadsheetDocument.Close();
                }
            }
            else
            {
                MessageBox.Show("Подключите COM PORT");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. The chart axes are the bound
        /// consumers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Button_Choose_Click(object sender, RoutedEventArgs e)
        {
            // The port is closed before switching windows. Close also fires the Closed handler,
            // which stops the read loop.
            ChooseWindow window = new ChooseWindow();
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            window.Show();
            Close();
        }

        private void Button_Create_Click(object sender, RoutedEventArgs e)
        {
            CreateWindow window = new CreateWindow();
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            window.Show();
            Close();
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The first selection opens the chosen port at 9600 baud. A later selection closes
                // the open port and reopens it under the new name. The DataReceived subscription
                // belongs to the SerialPort object, so it carries over to the new port.
                if (serialPort1.IsOpen==false)
                {
                    string selected = COM.SelectedItem as string;
                    serialPort1.PortName = selected;
                    serialPort1.BaudRate = 9600;
                    serialPort1.Open();
                    ConnectText.Text = "Подключено";
                }
                else
                {
                    serialPort1.Close();
                    string selected = COM.SelectedItem as string;
                    serialPort1.PortName = selected;
                    serialPort1.BaudRate = 9600;
                    serialPort1.Open();
                }
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                // A busy or missing port leaves the port closed.
                ConnectText.Text = "Не подключено";
                MessageBox.Show("Не удалось открыть " + COM.SelectedItem);
            }
        }

        /// <summary>
        /// Sends the fixed command "#r1" with no arguments. Button_Click_Res2 and Button_Click_Res3
        /// send "#r2" and "#r3".
        /// </summary>
        private void Button_Click_Res1(object sender, RoutedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Write("#r1\n");
            }
            else
            {
                MessageBox.Show("Подключите COM PORT");
            }
        }

        private void Button_Click_Res2(object sender, RoutedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Write("#r2\n");
            }
            else
            {
                MessageBox.Show("Подключите COM PORT");
            }
        }

        private void Button_Click_Res3(object sender, RoutedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Write("#r3\n");
            }
            else
            {
                MessageBox.Show("Подключите COM PORT");
            }
        }


        private void Drag(object sender, RoutedEventArgs e)
        {
            // DragMove throws unless the left button is down, so the check keeps other mouse
            // events from reaching it.
            if(Mouse.LeftButton == MouseButtonState.Pressed)
            {
                // Acts on the window held in Instance, which is this window when only one
                // MeasureWindow exists.
                Instance.DragMove();
            }
        }

        private void ExitButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Closing fires the Closed handler, which ends reading and closes the port.
            this.Close();
        }

        private void MinButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
    }
}
