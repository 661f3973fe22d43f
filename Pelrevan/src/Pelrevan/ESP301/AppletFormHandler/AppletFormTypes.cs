namespace Pelrevan.ESP301.AppletFormHandler
{
    using Diagnostics.Logging.Applet;
	using Pelrevan.ESP301.AppletFormInterface;
	using Pelrevan.ESP301.AppletToolBox;
	using System;
	using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.XPath;

    public delegate void ChangeButtonStateHandler( string text, bool enabled );
	public delegate void ChangeLedStateHandler( Color onColor, Color offColor, Led.LedBlinkMode blinkMode, TimeSpan interval, bool enabled, string controllerStatus );
	public delegate void ChangedAxisStateHandler( int axis, int newAxisState, int newAxisInMotion );
	public delegate void ChangedConnectionHandler( bool bConnected );
	public delegate void ChangedDoubleHandler(int axis, double newValue);
	public delegate void ChangedLimitHandler( int axis, double newLeftEndOfRun, double newRightEndOfRun );
	public delegate void ChangedPositionHandler(int axis, double newPosition, string strFormat);
	public delegate void ChangedStateHandler(int axis, string newError, int newState);			
	public delegate void ChangedStateLCHandler(int newState);
	public delegate void ChangedVelocityHandler(int axis, double newVelocity);
	
	public delegate void PositionHandler( Dictionary<IMoveableDeviceInterface, double> positions );
    public delegate void ToolTipHandler(string text);
    public delegate void VoidHandler( ); 
}
namespace Pelrevan.ESP301.AppletFormInterface {
    public interface IAppletBaseForm: IStatusContainer {
        
        Diagnostics.Logging.Applet.Log ConexLog {
            get;
        }
        
        string LogSource {
            get;
        }
        
        string GetString(string text);
    }
    
    public interface IAxisDeviceInterface {

        int GetAxisInformations(int axis, out string modelNumber, out string serialNumber, out string errstring);
    }
    
    public interface ICyclicMotionDeviceInterface: IErrorManagerDeviceInterface, IMoveableDeviceInterface {
				
		int PollingInterval {
            get;
        }

		void UpdateControllerState();

		void UpdateCurrentPosition();

		void UpdateFrontPanelStatus();

		bool IsMoving();		
		
		void StartPolling();
		
		void StopPolling();
    }
    
    public interface IErrorManagerDeviceInterface {
        
        bool CheckErrorInCommand(string errMsg, string successMsg, string statusMsg, string command);
        
        string ExecuteGetErrorCommand();

		int checkState();
    }
    
    public interface IJogDeviceInterface {
        
        double Velocity {
            get;
        }
        
        double GetVelocity();
        
        void SetVelocity(double velocity);
        
        double GetMaxVelocity();
        
        void SetMaxVelocity(double maxVelocity);
        
        void MoveDirection(string direction);
        
        void StopMotion();
        
        event Pelrevan.ESP301.AppletFormHandler.ChangedDoubleHandler VelocityChanged;
        
        event Pelrevan.ESP301.AppletFormHandler.ChangedDoubleHandler MaxVelocityChanged;
    }
    
    public interface IJoystickDeviceInterface: IMoveableDeviceInterface {
				
		
		int Axis {
            set;
        }
        
        string ExecuteGetErrorCommand();
        
        void MoveJogging(double jogValue);
        
        void StopMotion();
        
        double GetLeftEndOfRun();
        
        double GetRightEndOfRun();
        
        double LeftEndOfRun {
            get;
        }
        
        double RightEndOfRun {
            get;
        }
        
        event Pelrevan.ESP301.AppletFormHandler.ChangedPositionHandler PositionChanged;
        
        event Pelrevan.ESP301.AppletFormHandler.ChangedLimitHandler LimitChanged;
                
    }
    
    public interface IMoveableDeviceInterface {
        
        void MoveAbsolute(double targetPosition);
        
        void MoveRelative(double step);
    }
    
    public interface IStatusContainer {
        
        void UpdateStatusListbox(string status);
        
        void InsertTextInStatusListBox(string msgString);
        
        string StatusBarText {
            set;
        }
    }
    
    public interface ITrackingDeviceInterface: IMoveableDeviceInterface {
        
        int Axis {
            set;
        }
        
        string ExecuteGetErrorCommand();
        
        double GetLeftEndOfRun();
                
        double GetRightEndOfRun();        
        
        double LeftEndOfRun {
            get;
        }
        
        double RightEndOfRun {
            get;
        }        
        
        void ActivateTrackingMode();
        
        void DesactivateTrackingMode();
        
        bool IsDisabled();        
        
        event Pelrevan.ESP301.AppletFormHandler.ChangedPositionHandler PositionChanged;
        
        event Pelrevan.ESP301.AppletFormHandler.ChangedLimitHandler LimitChanged;
        
        event Pelrevan.ESP301.AppletFormHandler.ChangedStateHandler ControllerStateChanged;
    }   
} 

namespace Pelrevan.ESP301.AppletToolBox {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum MouseParametersMouseEvent {
        
        None,
        
        Click,
        
        [System.Xml.Serialization.XmlEnumAttribute("Double-Click")]
        DoubleClick,
        
        [System.Xml.Serialization.XmlEnumAttribute("Wheel down")]
        Wheeldown,
        
        [System.Xml.Serialization.XmlEnumAttribute("Wheel up")]
        Wheelup,
        
        Down,
        
        Up,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum MouseParametersMouseButton {
        
        None,
        
        Left,
        
        Right,
        
        Middle,
        
        XButton1,
        
        XButton2,
    }
}

namespace XSD {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum PelrevanESP301ConfigurationLoggingConfigurationLevel {
        
        Trace,
        
        Detail,
        
        [System.Xml.Serialization.XmlEnumAttribute("Equipment Message")]
        EquipmentMessage,
        
        Info,
        
        Warning,
        
        Error,
        
        [System.Xml.Serialization.XmlEnumAttribute("Critical Errror")]
        CriticalErrror,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum PelrevanESP301ConfigurationModelsInstrumentInfoCommunicationChannel {
        
        USB,
    }
}
